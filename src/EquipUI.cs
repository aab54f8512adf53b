/*
 * Publishes itself on Awake; its handler logs the BtnClick button name.
 */
using UnityEngine;

public class EquipUI : MonoBehaviour
{
	public static EquipUI equipUIScript;

	void Awake()
	{
		equipUIScript = this;
	}

	public void EuipeBtnResponse()
	{
		Debug.Log("EquipUI got " + BtnClick.btnname);
	}
}
