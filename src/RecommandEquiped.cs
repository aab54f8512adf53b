/*
 * Publishes itself in a static on Awake; its one handler logs the name of the BtnClick button that
 * was pressed.
 */
using UnityEngine;

public class RecommandEquiped : MonoBehaviour
{
	public static RecommandEquiped recommandEquipedScript;

	void Awake()
	{
		recommandEquipedScript = this;
	}

	public void RecommandEquipedResponse()
	{
		Debug.Log("RecommandEquiped got " + BtnClick.btnname);
	}
}
