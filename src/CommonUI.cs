/*
 * Publishes itself on Awake; UpdateCommon copies the player's coin count into coinsLabel as text,
 * so PlayerRManager's Awake must already have run.
 */
using UnityEngine;

public class CommonUI : MonoBehaviour
{
	public static CommonUI commonUIScript;

	public UILabel coinsLabel;

	void Awake()
	{
		commonUIScript = this;
	}

	public void UpdateCommon()
	{
		coinsLabel.text = "" + PlayerRManager.player.coins;
	}

	public void CommonBtnResponse()
	{
		Debug.Log("CommonUI got " + BtnClick.btnname);
	}
}
