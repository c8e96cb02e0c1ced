/*
 * Each test builds a Play, which wipes the game's static fields, loads one scene and runs its
 * first frame. The test then moves time on with wait commands and reads texts, active objects,
 * EzDataManager fields and the PlayerPrefs file. Boot, LoadScreen and Loading are expected to end
 * in the Game scene. Old-format keys must be copied once, and data must be saved on pause, focus
 * loss and quit. All tests share one save file, so keepSaves decides whether a test starts from
 * the lines it just wrote.
 */
using System.Linq;
using Ez.DataManager;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 1-4: boot, loading screens, kept progress, obscured values.</summary>
public class BootTests
{
    /// <summary>
    /// The boot scenes hold no object named Menu, as the false result at 1.9 s shows, so its
    /// appearance marks the switch to the Game scene.
    /// </summary>
    static bool GameLoaded => Engine.Objects.Any(g => g.name == "Menu");

    [Fact]
    public void FirstLaunchMovesOldProgressOnceAndLaterLaunchesSkipTheCopy()
    {
        // Old-format keys; the boot copies each one into its MyGlob_ field, for example
        // Key_Lifes_I_Own into GEMS and Key_Owen 1 into HUMAN_OWEN true.
        Play.Saved("Key_Coins_I_Own\tint\t1500", "Key_Lifes_I_Own\tint\t7", "Key_JuegoCon\tstring\tConOwen",
            "Key_Owen\tint\t1", "Key_Shield_Lev\tint\t2");
        var p = new Play("Boot", keepSaves: true);
        Assert.Equal(Application.version, Play.Text("GameVersionText"));
        Assert.True(Play.Data.IsDataPassed);
        Assert.Equal((1500, 7, "ConOwen", true, 2), (Play.Data.MyGlob_COINS, Play.Data.MyGlob_GEMS, Play.Data.MyGlob_MY_PLAYER_IS,
            Play.Data.MyGlob_HUMAN_OWEN, Play.Data.MyGlob_POWER_SHIELD));
        // The flag is written as int 1, so the next boot can see that the copy has been done.
        Assert.Contains("IsDataPassed\tint\t1", Play.SavedText);
        // The switch to Game falls between 1.9 s and 2.1 s after Boot starts.
        p.Do("wait 1.9");
        Assert.False(GameLoaded);
        p.Do("wait 0.2");
        Assert.True(GameLoaded);
        // The Game scene's own manager met the one that Boot made, and destroyed itself.
        Assert.DoesNotContain(Engine.Objects, g => g.name == "EzDataManager");
        Assert.Equal("ConOwen", Play.Data.MyGlob_MY_PLAYER_IS);

        // The reader lets a later line win over an earlier one for the same key. If the copy ran
        // again, coins would read 9, so the 1500 that is asserted shows the flag stopped it.
        System.IO.File.AppendAllLines(Play.Prefs, new[] { "Key_Coins_I_Own\tint\t9" });
        new Play("Boot", keepSaves: true);
        Assert.Equal(1500, Play.Data.MyGlob_COINS);
    }

    [Fact]
    public void LoadScreenShowsVersionAndProgressThenLoadsGame()
    {
        var p = new Play("LoadScreen");
        Assert.Equal(Application.version, Play.Text("AppVersionText"));
        string progress = "";
        // Up to 600 waits of 0.02 s, 12 s in all. progress keeps the text read just before the
        // last wait, that is, the last value shown before Game loads.
        for (int frame = 0; frame < 600 && !GameLoaded; frame++)
        {
            progress = Play.Text("ProgressText");
            p.Do("wait 0.02");
        }
        Assert.True(GameLoaded);
        Assert.Equal("90 %", progress);
    }

    [Fact]
    public void LoadingManagerShowsVersionAndFillsTheBarThenLoadsGame()
    {
        var p = new Play("Loading");
        Assert.Equal(Application.version, Play.Text("GameVersionText"));
        Assert.Equal("Loading...", Play.Text("LoadingText"));
        Assert.True(Play.Active("Slider"));
        // The bar is already full on the first frame, and Game follows one 0.02 s wait later.
        Assert.Equal(1f, Play.Get<Slider>("Slider").value);
        p.Do("wait 0.02");
        Assert.True(GameLoaded);
    }

    [Fact]
    public void ProgressSurvivesARestartAndIsSavedOnQuitPauseAndFocusLoss()
    {
        var p = new Play();
        var d = Play.Data;
        (d.MyGlob_COINS, d.MyGlob_GEMS, d.MyGlob_SCORE_DISTANCE, d.MyGlob_TOTAL_DISTANCE) = (1234, 56, 789f, 4321.5f);
        (d.MyGlob_MY_PLAYER_IS, d.MyGlob_DINO_VELO3, d.MyGlob_MUSIC, d.MyGlob_POWER_COINMAGNET) = ("ConVelo3", true, true, 4);
        EzDataManager.SaveAllToPlayerPrefs();
        p = new Play(keepSaves: true);
        d = Play.Data;
        Assert.Equal((1234, 56, 789f, 4321.5f), (d.MyGlob_COINS, d.MyGlob_GEMS, d.MyGlob_SCORE_DISTANCE, d.MyGlob_TOTAL_DISTANCE));
        Assert.Equal(("ConVelo3", true, true, 4), (d.MyGlob_MY_PLAYER_IS, d.MyGlob_DINO_VELO3, d.MyGlob_MUSIC, d.MyGlob_POWER_COINMAGNET));

        // Each event runs with a different coin count (5, 6, 7), so every check proves that this
        // event saved, not an earlier one.
        foreach (var (send, coins) in new (System.Action, int)[] { (() => Engine.Broadcast("OnApplicationPause", true), 5),
            (() => Engine.Broadcast("OnApplicationFocus", false), 6), (() => p.Do("quit"), 7) })
        {
            Play.Data.MyGlob_COINS = coins;
            send();
            Assert.Contains("MyGlob_COINS\tint\t" + coins, Play.SavedText);
        }
    }

    [Fact]
    public void ObscuredReadersKeepTheValueStoredUnderTheirKey()
    {
        Play.Saved("Key_Coins_I_Own\tint\t1500", "Key_Best_Distance\tfloat\t12.5");
        new Play(keepSaves: true);
        // The reader under the name ObscuredInt returns the int kept under Key_Coins_I_Own, and
        // the float reader returns the one kept under Key_Best_Distance.
        Assert.Equal(1500, Play.Get<GetObscuretInt>("ObscuredInt").var);
        Assert.Equal(12.5f, Play.Get<GetObscuredFloat>("ObscuredFloat").var);
    }
}
