/*
 * Stores itself in a static on Awake; its one handler logs the BtnClick button name.
 */
using UnityEngine;

public class GCountAndAiUI : MonoBehaviour
{
	public static GCountAndAiUI gCountAndAiUI;

	void Awake()
	{
		gCountAndAiUI = this;
	}

	public void ResponseShowQAiCountSettingBtn()
	{
		Debug.Log("GCountAndAiUI got " + BtnClick.btnname);
	}
}
