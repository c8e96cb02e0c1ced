/*
 * Spawns the level in chunks as the player advances. The generator sits ahead, and when the player
 * passes its x one spawn runs, after which OnSpawned moves it GeneratorJumpForward further.
 */
using Ez.Pooly;

using UnityEngine;

public class myLevelGenerator : MonoBehaviour
{
	public Transform PlayerTransform;
	public PoolySpawner PoolySpawner_LevelGen;
	public float GeneratorJumpForward;
	public bool IsGameStarted;
	public bool FinishedSpawning;
	private Vector3 StartPosition;

	public void Awake()
	{
		StartPosition = transform.position;
	}
    
	public void LevelSp_ON()
	{
		IsGameStarted = true;
	}
    
	public void LevelSp_OFF()
	{
		IsGameStarted = false;
	}
    
	public void Update()
	{
		// FinishedSpawning stays false until OnSpawned, so only one spawn runs per crossing; a
		// marker at 20 with a jump of 30 waits next for x 50.
		if (IsGameStarted && FinishedSpawning && PlayerTransform.position.x > transform.position.x)
		{
			FinishedSpawning = false;
			SpawnLevel();
		}
	}
    
	public void SpawnLevel()
	{
		PoolySpawner_LevelGen.StartSpawnWithDelay(0f);
	}

	public void OnSpawned()
	{
		transform.position = new Vector3(transform.position.x + GeneratorJumpForward, 0f, 0f);
		FinishedSpawning = true;
        PoolySpawner_LevelGen.StopSpawn(true);
	}

	public void ResetGenerator()
	{
		// A new run meets its chunks from the start again.
		transform.position = StartPosition;
		FinishedSpawning = true;
		PoolySpawner_LevelGen.StopSpawn(true);
	}
}
