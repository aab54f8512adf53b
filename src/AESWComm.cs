/*
 * Publishes its instance on Awake; the handler logs BtnClick's button name.
 */
using UnityEngine;

public class AESWComm : MonoBehaviour
{
	public static AESWComm aeswComm;

	void Awake()
	{
		aeswComm = this;
	}

	public void AESWCommBtnResponse()
	{
		Debug.Log("AESWComm got " + BtnClick.btnname);
	}
}
