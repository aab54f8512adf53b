/*
 * On Start, spawns the game prefab at the prefab's own position and rotation, but only when no
 * object tagged GamePlay exists.
 */
using UnityEngine;

public class LoadGame : MonoBehaviour {

    public Transform game;
    void Start()
    {
        GameObject gamePlay = GameObject.FindGameObjectWithTag("GamePlay");
        if(gamePlay == null)
        {
            Instantiate(game, game.position, game.rotation);
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
