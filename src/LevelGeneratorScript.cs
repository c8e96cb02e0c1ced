/*
 * Spawns the next level chunk each time the player passes this object's z. FinishedSpawning blocks
 * Update from spawning again until OnSpawned moves the trigger GeneratorJumpLenght further along z
 * and re-arms it.
 */
using Ez.Pooly;
using UnityEngine;

public class LevelGeneratorScript : MonoBehaviour
{
    public Transform PlayerTransform;
    public float GeneratorJumpLenght;
    public PoolySpawner PoolySpawnerGenerator;

    public bool CanSpawn;
    public bool FinishedSpawning = true;

	void Start ()
    {
		
	}
	
	void Update ()
    {
        if (FinishedSpawning == true)
        {
            if (PlayerTransform.position.z > transform.position.z)
            {
                FinishedSpawning = false;
                SpawnLevel();
            }
        }
    }

    public void SpawnLevel()
    {
        CanSpawn = PoolySpawnerGenerator.CanSpawn;
        // If the spawner reports it cannot spawn, nothing starts and FinishedSpawning stays false
        // until OnSpawned is called.
        if (CanSpawn)
        {
            PoolySpawnerGenerator.StartSpawn();
        }
    }

    public void OnSpawned()
    {
        // X and y are reset to 0. For example, at z 50 with a length of 25, the trigger moves to z
        // 75.
        transform.position = new Vector3(0f, 0f, transform.position.z + GeneratorJumpLenght);
        FinishedSpawning = true;
        PoolySpawnerGenerator.StopSpawn(true);
    }
}
