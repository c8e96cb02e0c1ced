// Stand-in for the Unity engine (UnityEngine): time, input, application, log, PlayerPrefs, assets,
// camera, animator and audio, social user. Nothing is drawn or heard: animators and audio sources
// record what they were asked.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }

        internal static void Reset()
        {
            now = 0;
            deltaTime = 0f;
            timeScale = 1f;
            frameCount = 0;
        }
    }

    public enum KeyCode { UpArrow, DownArrow }

    // A key pressed or released by the start reads as down or up during the next frame.
    public static class Input
    {
        static HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static HashSet<KeyCode> nextDown = new HashSet<KeyCode>(), nextUp = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        internal static void Press(KeyCode key, bool pressed) => (pressed ? nextDown : nextUp).Add(key);

        internal static void NextFrame()
        {
            (down, nextDown) = (nextDown, down);
            (up, nextUp) = (nextUp, up);
            nextDown.Clear();
            nextUp.Clear();
        }

        internal static void Reset()
        {
            NextFrame();
            NextFrame();
        }
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

    public static class Application
    {
        /// <summary>
        /// Unity reads this from the player settings; this stub gives the entry assembly's version
        /// cut to three parts, or an empty string when there is none.
        /// </summary>
        public static string version => Assembly.GetEntryAssembly()?.GetName().Version?.ToString(3) ?? "";
        public static RuntimePlatform platform => OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
            : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        /// <summary>
        /// Unlike Unity, nothing is opened: the stub only prints "open " followed by the argument
        /// to the console.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("open " + url);

        /// <summary>
        /// Unity ends the player here; this stub keeps the process running, calls OnApplicationQuit
        /// on the behaviours itself, saves PlayerPrefs and only sets Engine.Quitting.
        /// </summary>
        public static void Quit()
        {
            foreach (var b in Engine.Behaviours(false)) Engine.Call(b, "OnApplicationQuit");
            PlayerPrefs.Save();
            Engine.Quitting = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // Kept in the file that PLAYERPREFS_PATH names (playerprefs.txt by default), one
    // "key<TAB>int|float|string<TAB>value" a line; read at first use, written by Save.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> data;
        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt";

        static Dictionary<string, object> Data
        {
            get
            {
                if (data != null) return data;
                data = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (var p in File.ReadAllLines(FilePath).Select(l => l.Split('\t', 3)))
                        data[p[0]] = p[1] == "int" ? int.Parse(p[2], CultureInfo.InvariantCulture)
                            : p[1] == "float" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
                return data;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Data.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => Data.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Data.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => Data[key] = value;
        public static void SetFloat(string key, float value) => Data[key] = value;
        public static void SetString(string key, string value) => Data[key] = value;
        public static bool HasKey(string key) => Data.ContainsKey(key);

        public static void Save() => File.WriteAllLines(FilePath, Data.Select(p => p.Key + "\t"
            + (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));

        internal static void Unload() => data = null;
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    public class Sprite : Object { }
    public class Texture : Object { }
    public class Material : Object { }
    public class AudioClip : Object { }

    public class Camera : Behaviour
    {
        public float aspect = 16f / 9f;
        public float orthographicSize = 5f;
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Unlike Unity's Animator, nothing animates: each call only appends a line to Asked, and
        /// SetFloat drops the value while Play drops the layer.
        /// </summary>
        public List<string> Asked = new List<string>();
        public void SetTrigger(string name) => Asked.Add("SetTrigger " + name);
        public void SetBool(string name, bool value) => Asked.Add("SetBool " + name + " " + value);
        public void SetFloat(string name, float value) => Asked.Add("SetFloat " + name);
        public void Play(string stateName, int layer) => Asked.Add("Play " + stateName);
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, isPlaying;
        public List<string> Asked = new List<string>();
        void Record(string what, AudioClip c) => Asked.Add(what + " " + c?.name);
        public void Play() { isPlaying = true; Record("Play", clip); }
        /// <summary>
        /// The delay is ignored and nothing is heard, unlike Unity, which starts the clip after the
        /// given seconds.
        /// </summary>
        public void PlayDelayed(float delay) { isPlaying = true; Record("PlayDelayed", clip); }
        public void PlayOneShot(AudioClip c) => Record("PlayOneShot", c);
        public void Stop() { isPlaying = false; Asked.Add("Stop"); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

    // The local player only; services sign it in.
    public static class Social
    {
        internal class User : ILocalUser
        {
            public string id => "local";
            public string userName => Environment.UserName;
            public bool authenticated { get; set; }
        }

        internal static readonly User user = new User();
        public static ILocalUser localUser => user;

        public static void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback) =>
            callback(userIDs.Where(id => id == user.id).Select(id => (IUserProfile)user).ToArray());
    }
}
