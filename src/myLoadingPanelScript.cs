/*
 * Hides its own panel WaitTime seconds after each time it is enabled; every enable starts a new
 * countdown.
 */
using System.Collections;
using UnityEngine;


public class myLoadingPanelScript : MonoBehaviour
{
    public float WaitTime;

    private void OnEnable()
    {
        StartCoroutine(Wait());
    }

    public IEnumerator Wait()
    {
        yield return new WaitForSeconds(WaitTime);
        gameObject.SetActive(false);
    }
}
