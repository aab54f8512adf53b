/*
 * Publishes its instance statically on Awake and logs the BtnClick name it gets.
 */
using UnityEngine;

public class Exchange : MonoBehaviour
{
	public static Exchange exchangeScript;

	void Awake()
	{
		exchangeScript = this;
	}

	public void ExchangeBtnResponse()
	{
		Debug.Log("Exchange got " + BtnClick.btnname);
	}
}
