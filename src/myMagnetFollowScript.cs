/*
 * Keeps the magnet area on the player each frame, raised by YOffset, with z at zero.
 */
using UnityEngine;

public class myMagnetFollowScript : MonoBehaviour
{
	public GameObject PlayerGO;
	public float YOffset;
    
	private void Update()
	{
		transform.position = new Vector3(PlayerGO.transform.position.x, PlayerGO.transform.position.y + YOffset, 0f);
	}
}
