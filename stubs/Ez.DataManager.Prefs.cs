// Stand-in for the data manager plug-in's EzPrefs (Ez.DataManager.Prefs): saves and loads values
// over PlayerPrefs under their key; Load gives the default where the key is absent.
using UnityEngine;

namespace Ez.DataManager.Prefs
{
    public static class EzPrefs
    {
        public static void Save(bool value, string key) => PlayerPrefs.SetInt(key, value ? 1 : 0);
        public static void Save(int value, string key) => PlayerPrefs.SetInt(key, value);
        public static void Save(float value, string key) => PlayerPrefs.SetFloat(key, value);
        public static void Save(string value, string key) => PlayerPrefs.SetString(key, value);

        public static bool Load(bool defaultValue, string key) => PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) != 0 : defaultValue;
        public static int Load(int defaultValue, string key) => PlayerPrefs.GetInt(key, defaultValue);
        public static float Load(float defaultValue, string key) => PlayerPrefs.GetFloat(key, defaultValue);
        public static string Load(string defaultValue, string key) => PlayerPrefs.GetString(key, defaultValue);
    }
}
