/*
 * Starts the power-up spawner on demand; stopping it also despawns every pooled clone in category
 * "PowerUps".
 */
using UnityEngine;
using Ez.Pooly;

public class myPowersSpawner : MonoBehaviour
{
    public PoolySpawner PoolySpawner_Powers;


    public void PowersSp_ON()
    {
        PoolySpawner_Powers.StartSpawn();
    }

    public void PowersSp_OFF()
    {
        PoolySpawner_Powers.StopSpawn(true);
        Pooly.DespawnAllClonesInCategory("PowerUps");

    }
}
