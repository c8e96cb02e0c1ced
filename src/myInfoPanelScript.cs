/*
 * Hides its own panel three seconds after each time it is enabled.
 */
using System.Collections;
using UnityEngine;

public class myInfoPanelScript : MonoBehaviour
{

    private void OnEnable()
    {
        StartCoroutine(Wait());
    }

    public IEnumerator Wait()
    {
        yield return new WaitForSeconds(3f);
        gameObject.SetActive(false);
    }
}
