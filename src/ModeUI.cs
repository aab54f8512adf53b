/*
 * Publishes itself on Awake; its one handler logs the BtnClick button name.
 */
using UnityEngine;

public class ModeUI : MonoBehaviour
{
	public static ModeUI modeUIScript;

	void Awake()
	{
		modeUIScript = this;
	}

	public void ModeBtnResponse()
	{
		Debug.Log("ModeUI got " + BtnClick.btnname);
	}
}
