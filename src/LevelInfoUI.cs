/*
 * Publishes itself in a static on Awake; its handler logs the name of the BtnClick button pressed.
 */
using UnityEngine;

public class LevelInfoUI : MonoBehaviour
{
	public static LevelInfoUI levelInfoUIScript;

	void Awake()
	{
		levelInfoUIScript = this;
	}

	public void LevelSelectedBtnResponse()
	{
		Debug.Log("LevelInfoUI got " + BtnClick.btnname);
	}
}
