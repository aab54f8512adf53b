/*
 * Publishes the player's coin count through a static set on Awake.
 */
using UnityEngine;

public class PlayerRManager : MonoBehaviour
{
	public static PlayerRManager player;

	public int coins;

	void Awake()
	{
		player = this;
	}

	public void setCoins(int n)
	{
		coins = n;
	}
}
