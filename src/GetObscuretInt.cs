using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GetObscuretInt : MonoBehaviour {
	
	public int var;
	public string key;
	
	void Start () {
		// Reads the int saved under key through ObscuredPrefs into var.
		var = ObscuredPrefs.GetInt(key);
    }
}
