/*
 * Stores its instance statically on Awake and logs each BtnClick name it receives.
 */
using UnityEngine;

public class UpgradeUI : MonoBehaviour
{
	public static UpgradeUI upgradeUIScript;

	void Awake()
	{
		upgradeUIScript = this;
	}

	public void QUpgradeDefenseBtnResponse()
	{
		Debug.Log("UpgradeUI got " + BtnClick.btnname);
	}
}
