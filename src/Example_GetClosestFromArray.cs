/*
 * Finds the transform in an array that is nearest to this object's position.
 */
using UnityEngine;

public class Example_GetClosestFromArray : MonoBehaviour
{
	Transform GetClosestEnemy (Transform[] enemies)
	{
		Transform bestTarget = null;
		float closestDistanceSqr = Mathf.Infinity;
		Vector3 currentPosition = transform.position;
		foreach(Transform potentialTarget in enemies)
		{
			Vector3 directionToTarget = potentialTarget.position - currentPosition;
			// Squared lengths order the same as lengths, so the square root is skipped; for
			// example, 9 < 16 just as 3 < 4.
			float dSqrToTarget = directionToTarget.sqrMagnitude;
			if(dSqrToTarget < closestDistanceSqr)
			{
				closestDistanceSqr = dSqrToTarget;
				bestTarget = potentialTarget;
			}
		}
		
		// Returns null for an empty array; on a tie the earlier element wins because the
		// comparison is strict.
		return bestTarget;
	}
}
