/*
 * Scene builders are registered before the first load so that the scene name can be found. After
 * one frame, each input line goes to Commands.Execute until input ends or the engine is quitting.
 * Execute matches the first word and the argument count together, so a line that fits no case is
 * reported as unknown.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: builds the scene named on the command line (Boot by default) and runs the frame loop
/// on the commands typed on standard input, one a line.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Register();
        Engine.LoadScene(args.Length > 0 ? args[0] : "Boot");
        Engine.Frame();
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null) Commands.Execute(line, Console.Out);
        // When input ends without a quit command, quitting still happens here.
        if (!Engine.Quitting) Application.Quit();
    }
}

public static class Commands
{
    /// <summary>
    /// click OBJECT METHOD [ARG], press KEY, release KEY (a frame follows each), focus off|on, wait SECONDS,
    /// show, quit.
    /// </summary>
    public static void Execute(string line, TextWriter output)
    {
        // Runs of spaces count as one. A blank line gives no words and returns at once.
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.FirstOrDefault())
        {
            case null:
                return;
            case "click" when w.Length >= 3:
                // When names repeat, the first object with that exact name wins.
                var target = Engine.Objects.FirstOrDefault(g => g.name == w[1]);
                if (target == null) output.WriteLine("no object " + w[1]);
                else if (w[2] == "SetActive") target.SetActive(w.Length > 3 && bool.TryParse(w[3], out var on) && on);
                else target.SendMessage(w[2], w.Length > 3 ? w[3] : null);
                Engine.Frame();
                break;
            // Arrow is appended, so press Up means KeyCode.UpArrow. The parse is case-sensitive,
            // so up falls to unknown command.
            case "press" or "release" when w.Length == 2 && Enum.TryParse<KeyCode>(w[1] + "Arrow", out var key):
                if (w[0] == "press") Engine.Press(key);
                else Engine.Release(key);
                Engine.Frame();
                break;
            // No frame follows. off sends focus false and pause true.
            case "focus" when w.Length == 2 && (w[1] == "off" || w[1] == "on"):
                Engine.Broadcast("OnApplicationFocus", w[1] == "on");
                Engine.Broadcast("OnApplicationPause", w[1] == "off");
                break;
            case "wait" when w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                // Sixty frames a second, rounded: wait 0.5 runs 30 frames, and a negative time
                // runs none. The decimal point is read the same in every culture.
                for (int i = (int)Math.Round(seconds * 60); i > 0 && !Engine.Quitting; i--) Engine.Frame();
                break;
            case "show":
                foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy && g.GetComponent<Text>() != null))
                    output.WriteLine(g.name + ": " + g.GetComponent<Text>().text);
                // The name match is case-sensitive, so MenuBG is left out and Exit_Panel is
                // listed.
                output.WriteLine("panels: " + string.Join(", ", Engine.Objects.Where(g => g.activeInHierarchy && g.name.Contains("Panel")).Select(g => g.name)));
                var runner = GameObject.FindWithTag("Player");
                if (runner != null) output.WriteLine(FormattableString.Invariant($"runner: {runner.transform.position.x:0.00} {runner.transform.position.y:0.00}"));
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                output.WriteLine("unknown command: " + line);
                break;
        }
    }
}
