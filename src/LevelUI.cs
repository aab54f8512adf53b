/*
 * Publishes its instance on Awake; the handler logs BtnClick's button name.
 */
using UnityEngine;

public class LevelUI : MonoBehaviour
{
	public static LevelUI levelUIScript;

	void Awake()
	{
		levelUIScript = this;
	}

	public void LevelBtnResponse()
	{
		Debug.Log("LevelUI got " + BtnClick.btnname);
	}
}
