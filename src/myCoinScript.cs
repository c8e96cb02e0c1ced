/*
 * When a coin meets a collider tagged "CoinMagnet", it finds the Player-tagged object and tweens
 * toward its transform over 0.2 seconds.
 */
using UnityEngine;

public class myCoinScript : MonoBehaviour
{
	public GameObject PlayerGO;
    
	public void MoveToPlayer()
	{
		LeanTween.move(this.gameObject, PlayerGO.transform, 0.2f);
	}
    
	public void OnTriggerEnter2D(Collider2D collider)
	{
		if (collider.tag == "CoinMagnet")
		{
			PlayerGO = GameObject.FindGameObjectWithTag("Player");
			MoveToPlayer();
		}
	}
}
