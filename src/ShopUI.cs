/*
 * Publishes its instance on Awake; the handler logs BtnClick's button name.
 */
using UnityEngine;

public class ShopUI : MonoBehaviour
{
	public static ShopUI shopUIScript;

	void Awake()
	{
		shopUIScript = this;
	}

	public void ShopBtnResponse()
	{
		Debug.Log("ShopUI got " + BtnClick.btnname);
	}
}
