// Stand-in for the anti-cheat plug-in's ObscuredPrefs (CodeStage.AntiCheat.ObscuredTypes): reads what
// is stored under the key in PlayerPrefs, as it is; it obscures nothing.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        public static int GetInt(string key) => PlayerPrefs.GetInt(key);
        public static float GetFloat(string key) => PlayerPrefs.GetFloat(key);
        public static string GetString(string key) => PlayerPrefs.GetString(key);
        public static bool GetBool(string key) => PlayerPrefs.GetInt(key) != 0;
    }
}
