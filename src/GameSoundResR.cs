/*
 * Publishes itself on Awake and plays the assigned click AudioSource on ButtonClick.
 */
using UnityEngine;

public class GameSoundResR : MonoBehaviour
{
	public static GameSoundResR gameSoundRes;

	public AudioSource click;

	void Awake()
	{
		gameSoundRes = this;
	}

	public void ButtonClick()
	{
		click.Play();
	}
}
