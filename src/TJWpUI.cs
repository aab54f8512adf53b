/*
 * Stores itself statically on Awake and logs the BtnClick name it gets.
 */
using UnityEngine;

public class TJWpUI : MonoBehaviour
{
	public static TJWpUI tJWpUIScript;

	void Awake()
	{
		tJWpUIScript = this;
	}

	public void TJWpBtnResponse()
	{
		Debug.Log("TJWpUI got " + BtnClick.btnname);
	}
}
