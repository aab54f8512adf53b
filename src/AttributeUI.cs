/*
 * Stores itself statically on Awake and logs each BtnClick button name it is handed.
 */
using UnityEngine;

public class AttributeUI : MonoBehaviour
{
	public static AttributeUI attributeUIScript;

	void Awake()
	{
		attributeUIScript = this;
	}

	public void AttributeBtnResponse()
	{
		Debug.Log("AttributeUI got " + BtnClick.btnname);
	}
}
