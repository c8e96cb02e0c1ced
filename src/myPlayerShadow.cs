/*
 * Moves the shadow along under TheGoatFather's x on each physics step while IsPlayerMoving,
 * keeping its own height.
 */
using UnityEngine;

public class myPlayerShadow : MonoBehaviour
{
    public bool IsPlayerMoving;
    public GameObject TheGoatFather;

    void FixedUpdate()
    {
        if (IsPlayerMoving)
        {
            transform.position = new Vector3(TheGoatFather.transform.position.x, transform.position.y);
        }
    }
}
