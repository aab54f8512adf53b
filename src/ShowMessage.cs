/*
 * Shows a timed message: showMsg sets the label, activates the panel and fades the tweens in over
 * 0.5 s. After showTime minus 2 seconds, 2 by default, it fades them back over 1 s.
 */
using UnityEngine;

public class ShowMessage : MonoBehaviour {
	bool bShow = false;
	float startTime;
	float showTime=4;
	public UILabel guiText;
	public GameObject msgPanel;
	public TweenAlpha[] ta;
	public static ShowMessage msg;
	void Awake()
	{
		msg = this;

	}
	void Update () 
	{
	}
	
	public void showMsg(string msg)
	{
		Debug.Log(msg);
		guiText.text = msg;
		bShow = true;
		startTime = Time.time;
		msgPanel.SetActive(true);
		for(int i = 0;i < ta.Length;i++)
		{
			ta[i].duration = 0.5f;
			ta[i].Play();
		}
		// Cancelling first lets a newer message restart the fade-out timer instead of fading
		// early.
		CancelInvoke("PlayAlphaBack");
		Invoke("PlayAlphaBack",showTime-2);
		
		
	}
	public void HideMsg()
	{
		bShow = false;
		guiText.text = string.Empty;
		msgPanel.SetActive(false);
	}
	
	public void PlayAlphaBack()
	{
		for(int i = 0;i < ta.Length;i++)
		{
			ta[i].duration = 1.0f;
			
			ta[i].PlayReverse();
		}	
	}
}
