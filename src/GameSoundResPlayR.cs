/*
 * Publishes itself on Awake; ButtonClick plays the click AudioSource that the scene assigns.
 */
using UnityEngine;

public class GameSoundResPlayR : MonoBehaviour
{
	public static GameSoundResPlayR gameSoundResPlayR;

	public AudioSource click;

	void Awake()
	{
		gameSoundResPlayR = this;
	}

	public void ButtonClick()
	{
		click.Play();
	}
}
