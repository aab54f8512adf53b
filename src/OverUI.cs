/*
 * Stores itself in a static on Awake; the handler logs BtnClick's button name.
 */
using UnityEngine;

public class OverUI : MonoBehaviour
{
	public static OverUI overUIScript;

	void Awake()
	{
		overUIScript = this;
	}

	public void ResponseQOverBtn()
	{
		Debug.Log("OverUI got " + BtnClick.btnname);
	}
}
