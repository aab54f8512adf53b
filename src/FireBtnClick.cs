using UnityEngine;

public class FireBtnClick : MonoBehaviour 
{
	/// <summary>
	/// Starts out true until the first press or release arrives.
	/// </summary>
	public static bool bPressedFireBtn = true;
	public void OnPress (bool isPressed)
	{
          
        if (isPressed)
        {
            bPressedFireBtn = true;
        }
        else
        {
            bPressedFireBtn = false;
        }
	}
	
	public void OnClick()
	{
        // A click or release also clears the held state.
        bPressedFireBtn = false;
	}

	public void OnRelease ()	
	{
        bPressedFireBtn = false;
	}
}
