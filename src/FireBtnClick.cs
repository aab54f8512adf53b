using UnityEngine;

public class FireBtnClick : MonoBehaviour 
{
	/// <summary>
	/// Starts out false: the fire button is not held until it is pressed.
	/// </summary>
	public static bool bPressedFireBtn = false;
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
