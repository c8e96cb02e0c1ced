/*
 * Scene builders register by name, and the helpers below make every object the builders use. Go
 * parents, places and tags; Panel adds a hidden object; Txt adds a labelled one; Clip and Art make
 * blank named assets. Boot, LoadScreen and Loading each build one controller pointed at the Game
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes, built as the engine's scene files would build them: objects, components, links and
/// inspector values. Art and sound are blank placeholders.
/// </summary>
public static partial class Scenes
{
    public static void Register()
    {
        Engine.Scenes["Boot"] = Boot;
        Engine.Scenes["LoadScreen"] = LoadScreen;
        Engine.Scenes["Loading"] = Loading;
        Engine.Scenes["Game"] = Game;
    }

    static GameObject Go(string name, GameObject parent = null, float x = 0f, float y = 0f, string tag = null)
    {
        var go = new GameObject(name);
        // Parenting comes before placing, so x and y are local to the parent, or world coordinates
        // without one.
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y);
        // A null tag leaves the object's default tag.
        if (tag != null) go.tag = tag;
        return go;
    }

    static GameObject Panel(string name, GameObject parent)
    {
        var go = Go(name, parent);
        // Children of a hidden panel stay inactive in the hierarchy until the panel is shown.
        go.SetActive(false);
        return go;
    }

    static Text Txt(string name, GameObject parent, string text = "")
    {
        var t = Go(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };
    static Sprite Art(string name) => new Sprite { name = name };

    static void Boot()
    {
        var boot = Go("Boot").AddComponent<PassDataScript>();
        boot.GameVersionText = Txt("GameVersionText", boot.gameObject);
        boot.SceneName = "Game";
        boot.WaitTime = 2f;
    }

    static void LoadScreen()
    {
        var screen = Go("LoadScreen").AddComponent<LoadScreenScript>();
        screen.AppVersionTextGO = Txt("AppVersionText", screen.gameObject);
        screen.ProgressTextGO = Txt("ProgressText", screen.gameObject);
        screen.SliderGO = Go("Slider", screen.gameObject).AddComponent<Slider>();
        screen.SceneName = "Game";
    }

    static void Loading()
    {
        var loading = Go("Loading").AddComponent<LoadingManager>();
        loading.LoadingSceneName = "Game";
        loading.loadingText = Txt("LoadingText", loading.gameObject);
        loading.sliderBar = Go("Slider", loading.gameObject).AddComponent<Slider>();
        loading.gameVersion = Txt("GameVersionText", loading.gameObject);
    }
}
