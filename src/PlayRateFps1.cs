/*
 * Publishes its instance in a static on Awake; its handler logs the BtnClick button name.
 */
using UnityEngine;

public class PlayRateFps1 : MonoBehaviour
{
	public static PlayRateFps1 playRateScript;

	void Awake()
	{
		playRateScript = this;
	}

	public void PlayRateBtnResponse()
	{
		Debug.Log("PlayRateFps1 got " + BtnClick.btnname);
	}
}
