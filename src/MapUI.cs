/*
 * Stores itself statically on Awake and logs the BtnClick name handed to it.
 */
using UnityEngine;

public class MapUI : MonoBehaviour
{
	public static MapUI mapScript;

	void Awake()
	{
		mapScript = this;
	}

	public void MapBtnResponse()
	{
		Debug.Log("MapUI got " + BtnClick.btnname);
	}
}
