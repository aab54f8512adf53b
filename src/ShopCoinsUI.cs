/*
 * Publishes itself on Awake; its handler logs the name of whichever BtnClick button reached it.
 */
using UnityEngine;

public class ShopCoinsUI : MonoBehaviour
{
	public static ShopCoinsUI shopCoinsUIScript;

	void Awake()
	{
		shopCoinsUIScript = this;
	}

	public void ShopCoinsBtnResponse()
	{
		Debug.Log("ShopCoinsUI got " + BtnClick.btnname);
	}
}
