using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Ez.DataManager;
using Ez.Pooly;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example as a new run of the program would (its scenes, its first frame) and types
/// commands into it. Saves go to one PlayerPrefs file that a new Play clears unless asked to keep it.
/// </summary>
public class Play
{
    public static readonly string Prefs = Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt");
    public readonly StringWriter Output = new StringWriter();

    public Play(string scene = "Game", bool keepSaves = false)
    {
        if (!keepSaves) File.Delete(Prefs);
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", Prefs);
        // A new process: the game's own static fields start from their defaults.
        foreach (var f in typeof(EzDataManager).Assembly.GetTypes()
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly))
            f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        Engine.Reset();
        Scenes.Register();
        Console.SetOut(Output);
        Engine.LoadScene(scene);
        Engine.Frame();
    }

    /// <summary>Types the commands; returns what was printed meanwhile. No script may have thrown.</summary>
    public string Do(params string[] lines)
    {
        int from = Output.GetStringBuilder().Length;
        foreach (var line in lines) Commands.Execute(line, Output);
        Assert.Empty(Engine.Errors);
        return Output.ToString().Substring(from);
    }

    /// <summary>Writes the PlayerPrefs file that the next Play keeps, one "key TAB kind TAB value" a line.</summary>
    public static void Saved(params string[] lines) => File.WriteAllLines(Prefs, lines);
    public static string SavedText => File.ReadAllText(Prefs);

    /// <summary>Spawns a pooled copy of a prefab of the scene at the runner plus (x, y).</summary>
    public static GameObject Spawn(string prefab, float x, float y) =>
        Pooly.Spawn(Find(prefab).transform, Runner + new Vector3(x, y), Vector3.zero).gameObject;

    /// <summary>An obstacle right ahead of the runner, then time for the crash and the revive panel.</summary>
    public void Crash()
    {
        Spawn("EnemyDino", 1.5f, 0f);
        Do("wait 2");
    }

    /// <summary>The active copies of a prefab (copies are roots, prefabs are not).</summary>
    public static GameObject[] Clones(string name) =>
        Engine.Objects.Where(g => g.name == name && g.transform.parent is null && g.activeInHierarchy).ToArray();

    public static GameObject Find(string name) => Engine.Objects.First(g => g.name == name);
    public static bool Active(string name) => Find(name).activeInHierarchy;
    public static T Get<T>(string name) => Find(name).GetComponent<T>();
    public static string Text(string name) => Get<Text>(name).text;
    public static EzDataManager Data => EzDataManager.Instance;
    public static myPlayerMotorScript Motor => Get<myPlayerMotorScript>("Runner");
    public static myPlayerColliderScript Hits => Get<myPlayerColliderScript>("Runner");
    public static Vector3 Runner => Find("Runner").transform.position;
}
