using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
    
public class GetObscuredFloat : MonoBehaviour {
	
	public float var;
	public string key;
	
	/// <summary>
	/// Reads the float saved under key through ObscuredPrefs into var.
	/// </summary>
	void Start () {
        var = ObscuredPrefs.GetFloat(key);
    }
}
