/*
 * Spawns one copy of respawnPrefab at the position and rotation of a respawn point when the scene
 * starts.
 */
using UnityEngine;


public class Example_FindGameObject : MonoBehaviour
{
	public GameObject respawnPrefab;
	public GameObject respawn;

	void Start () 
	{
		if(respawn == null)
		{
			// Looks up an object tagged Respawn only when no respawn point was assigned.
			respawn = GameObject.FindWithTag("Respawn");
		}

		Instantiate(respawnPrefab, respawn.transform.position, respawn.transform.rotation);

	}
	
}
