/*
 * Publishes its instance on Awake; the handler logs the BtnClick button name.
 */
using UnityEngine;

public class GiftUI : MonoBehaviour
{
	public static GiftUI giftUIScript;

	void Awake()
	{
		giftUIScript = this;
	}

	public void GiftBtnResponse()
	{
		Debug.Log("GiftUI got " + BtnClick.btnname);
	}
}
