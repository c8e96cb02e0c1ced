using UnityEngine;

/// <summary>
/// Records each child coin's start position once, so MoveBack can return moved coins on later
/// reuses.
/// </summary>
public class myResetCoinsJumpScript : MonoBehaviour
{
    public GameObject[] CoinsGOArray;
    public Vector3[] CoinsV3Array;

    public bool GetPosBool;

    /// <summary>
    /// The arrays must be at least as long as the child count. Positions are taken only on the
    /// first enable; later enables reactivate the coins and MoveBack returns them to those positions.
    /// </summary>
    private void OnEnable()
    {
        for (int ii = 0; ii < transform.childCount; ii++)
        {
            Transform ChildT = transform.GetChild(ii);
            transform.GetChild(ii).gameObject.SetActive(true);

            CoinsGOArray[ii] = transform.GetChild(ii).gameObject;

            if (GetPosBool == true)
            {
                //Do nothing
            }
            else
            {
                CoinsGOArray[ii] = transform.GetChild(ii).gameObject;
                CoinsV3Array[ii] = transform.GetChild(ii).localPosition;
            }
        }

        if (GetPosBool == true) { MoveBack(); }
        GetPosBool = true;
    }

    /// <summary>
    /// IndexOf finds each coin's slot; this works because the same GameObject appears only once in
    /// the array.
    /// </summary>
    public void MoveBack()
    {
        foreach (GameObject oneCoin in CoinsGOArray)
        {
            // Slots past the child count stay empty.
            if (oneCoin == null) { continue; }
            oneCoin.transform.localPosition = CoinsV3Array[System.Array.IndexOf(CoinsGOArray, oneCoin)];
        }
    }
}
