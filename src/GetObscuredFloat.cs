using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
    
public class GetObscuredFloat : MonoBehaviour {
	
	public float var;
	public string key;
	
	/// <summary>
	/// Reads the float saved under key through ObscuredPrefs.
	/// </summary>
	void Start () {
        float _retrievedValue = ObscuredPrefs.GetFloat(key);
    }
}
