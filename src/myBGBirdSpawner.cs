/*
 * Turns the background enemy spawner on and off; turning it off also despawns every pooled clone
 * in the "BGEnemies" category.
 */
using Ez.Pooly;

using UnityEngine;

public class myBGBirdSpawner : MonoBehaviour
{
	public PoolySpawner PoolySpawner;

	public void BGEnemiesSp_ON()
	{
		PoolySpawner.StartSpawn();
	}

	public void BGEnemiesSp_OFF()
	{
		PoolySpawner.StopSpawn(true);
		Pooly.DespawnAllClonesInCategory("BGEnemies");
	}
}
