/*
 * Holds an inspector-assigned GameObject reference and a text string; the class has no behaviour.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
	
	[Tooltip("Useful GameObject you might need.  Note there is a Sender property that is this class.")]
	public GameObject Object;
	
	[Header ("Button Settings")]
	[Tooltip("Arbitary text message")]
	public string OnClickText = string.Empty;
    
}
