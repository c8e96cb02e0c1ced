/*
 * Moves a background enemy along its local x axis each frame, at a speed drawn once at start
 * between MinVelocity and MaxVelocity.
 */
using UnityEngine;

public class myEnemyBGScript : MonoBehaviour
{
	public float Xspeed;
	public float MinVelocity;
	public float MaxVelocity;

	private void Start()
	{
		Xspeed = UnityEngine.Random.Range(MinVelocity, MaxVelocity);
	}

	private void Update()
	{
		transform.Translate(Time.deltaTime * Xspeed, 0f, 0f);
	}
}
