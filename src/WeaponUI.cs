/*
 * Publishes itself on Awake; its handler logs the name of the BtnClick button pressed.
 */
using UnityEngine;

public class WeaponUI : MonoBehaviour
{
	public static WeaponUI weaponUIScript;

	void Awake()
	{
		weaponUIScript = this;
	}

	public void WeaponBtnResponse()
	{
		Debug.Log("WeaponUI got " + BtnClick.btnname);
	}
}
