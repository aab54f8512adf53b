/*
 * Publishes its instance statically on Awake and logs each BtnClick name it gets.
 */
using UnityEngine;

public class NewPGiftUI : MonoBehaviour
{
	public static NewPGiftUI newpGiftUIScript;

	void Awake()
	{
		newpGiftUIScript = this;
	}

	public void NewPGiftBtnResponse()
	{
		Debug.Log("NewPGiftUI got " + BtnClick.btnname);
	}
}
