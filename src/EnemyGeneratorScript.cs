/*
 * Starts and stops the enemy PoolySpawner; stopping also despawns all clones in the "Enemies"
 * category.
 */
using Ez.Pooly;
using UnityEngine;

public class EnemyGeneratorScript : MonoBehaviour
{
    public PoolySpawner PoolySpawner_EnemyGenerator;

    public void StartSpawner()
    {
        PoolySpawner_EnemyGenerator.StartSpawn();
    }

    public void StopSpawner()
    {
        PoolySpawner_EnemyGenerator.StopSpawn(true);
        Pooly.DespawnAllClonesInCategory("Enemies");
    }
}
