/*
 * Stores itself statically on Awake; the handler logs the BtnClick name.
 */
using UnityEngine;

public class PlayUI : MonoBehaviour
{
	public static PlayUI playUIScript;

	void Awake()
	{
		playUIScript = this;
	}

	public void PlayBtnResponse()
	{
		Debug.Log("PlayUI got " + BtnClick.btnname);
	}
}
