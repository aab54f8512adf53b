/*
 * Stores its instance statically on Awake and logs the BtnClick name it is handed.
 */
using UnityEngine;

public class SettingUI : MonoBehaviour
{
	public static SettingUI settingUIScript;

	void Awake()
	{
		settingUIScript = this;
	}

	public void SettingBtnResponse()
	{
		Debug.Log("SettingUI got " + BtnClick.btnname);
	}
}
