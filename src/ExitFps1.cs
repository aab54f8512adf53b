using System.Collections.Generic;
using UnityEngine;

public class ExitFps1 : MonoBehaviour
{

	/// <summary>
	/// Set in Start to the instance that most recently started, so other code can reach it
	/// statically.
	/// </summary>
	public static ExitFps1 exitScript;

	public GameObject exitFps1, exit, rate;
	public TweenScale ts;
	static Dictionary<string, int> el;

	/// <summary>
	/// The game state from just before ShowExit switched to EXIT; the Close button restores it.
	/// </summary>
	private GameState preState;

	void Start()
	{

		exitScript = this;
		exitFps1.SetActive(false);
	}

	void Update()
	{

	}

	public void OnClick()
	{
		if (AdmobAds.bShowAdmobIng)
			return;

		string buttonName = UIButton.current.gameObject.name;

		Debug.Log(buttonName);

		// The dispatch uses the clicked button's GameObject name, and the click sound below plays
		// even for names that match no case.
		switch (buttonName)
		{
			case "Exit":
				Application.Quit();
				break;
			case "Rate":
				U3dCallAndroid.rateGame();
				break;
			case "Close":
				exitFps1.SetActive(false);
				GameR.SetGameState(preState);
				break;
			case "Game1":
				U3dCallAndroid.OpenDownload("com.sniper.shooting.killer.lu");
				break;
			case "Game2":
				U3dCallAndroid.OpenDownload("com.racing.fever.lu");
				break;
		}

		GameSoundResR.gameSoundRes.ButtonClick();
	}

	public void ShowExit(bool bExit)
	{
		// Without this guard, a repeated call would overwrite preState with EXIT, and Close could
		// never leave the exit state.
		if (GameR.gameState == GameState.EXIT)
			return;

		ts.ResetToBeginning();
		ts.PlayForward();

		preState = GameR.gameState;
		GameR.gameState = GameState.EXIT;

		exitFps1.SetActive(true);

		// The Rate and Exit buttons appear only when bExit is true.
		if (bExit)
		{
			rate.SetActive(true);
			exit.SetActive(true);
		}
		else
		{
			rate.SetActive(false);
			exit.SetActive(false);
		}
	}
}
