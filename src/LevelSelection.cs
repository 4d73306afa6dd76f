/*
 * Moves the player to the spawn point's position and rotation in Awake; Start and Update do
 * nothing.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour 
{
    public Transform p_SpawnPoint;
    public Transform player;

	void Awake()
	{
        player.transform.position = p_SpawnPoint.transform.position;
        player.transform.rotation = p_SpawnPoint.transform.rotation;
    }


	void Start () 
	{
	    
	}
	 
	
	void Update () 
	{
	
	}
}
