/*
 * Publishes itself on Awake and logs the BtnClick name it receives.
 */
using UnityEngine;

public class PauseUI : MonoBehaviour
{
	public static PauseUI pauseUIScript;

	void Awake()
	{
		pauseUIScript = this;
	}

	public void PauseBtnResponse()
	{
		Debug.Log("PauseUI got " + BtnClick.btnname);
	}
}
