/*
 * Each time this object is enabled, reactivates all its direct children, so children hidden
 * earlier show again.
 */
using UnityEngine;

public class myResetCoinsScript : MonoBehaviour
{
    

    private void OnEnable()
    {
        for (int ii = 0; ii < transform.childCount; ii++)
        {
            Transform ChildT = transform.GetChild(ii);
            transform.GetChild(ii).gameObject.SetActive(true);
                
        }
    }
}
