/*
 * Stores itself statically on Awake and logs the BtnClick name it receives.
 */
using UnityEngine;

public class KeFu : MonoBehaviour
{
	public static KeFu keFuScript;

	void Awake()
	{
		keFuScript = this;
	}

	public void KeFuBtnResponse()
	{
		Debug.Log("KeFu got " + BtnClick.btnname);
	}
}
