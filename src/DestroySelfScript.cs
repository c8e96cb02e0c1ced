/*
 * Despawns this pooled object through its PoolyDespawner once it is more than DestroyOffset units
 * behind the player's x.
 */
using UnityEngine;
using Ez.Pooly;

public class DestroySelfScript : MonoBehaviour
{
    public PoolyDespawner PoolyDespawner;
	public GameObject PlayerGO;
	public float DestroyOffset;

    public void Start()
    {
		PlayerGO = GameObject.FindGameObjectWithTag("Player");
        PoolyDespawner = GetComponent<PoolyDespawner>();
    }

	private void Update ()
    {
		// The test repeats every frame while the condition holds.
		if (transform.position.x + DestroyOffset < PlayerGO.transform.position.x)
        {
            PoolyDespawner.StartTimer(0f);
		}    
	}
}
