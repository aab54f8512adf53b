/*
 * Publishes itself in a static on Awake; its one handler logs the name of the BtnClick button.
 */
using UnityEngine;

public class UpgradeTjUI : MonoBehaviour
{
	public static UpgradeTjUI upgradeTjUIScript;

	void Awake()
	{
		upgradeTjUIScript = this;
	}

	public void UpgradeDefenseTjBtnResponse()
	{
		Debug.Log("UpgradeTjUI got " + BtnClick.btnname);
	}
}
