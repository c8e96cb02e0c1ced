/*
 * Starts the Game scene through Play, clicks menu methods by object and method name, and checks
 * which panels are active, the centre title, the audio mixer levels, the saved file and the
 * console output. Saved flags are written to the prefs file before the scene starts, so the title
 * screen's first frame must already reflect them. Output that stub calls print, such as an opened
 * link or a rating request, comes back from Play.Do.
 */
using System.Linq;
using Spine.Unity;
using UnityEngine;
using Xunit;

/// <summary>Jobs 5-7: title screen, menu panels, settings.</summary>
public class MenuTests
{
    /// <summary>
    /// The out value of the mixer's GetFloat is returned as it is.
    /// </summary>
    static float Volume(string name)
    {
        Play.Get<myPlayMenuScript>("Menu").AudioMix.GetFloat(name, out var v);
        return v;
    }

    [Fact]
    public void TitleSetsTheMixerShowsDistancesAndOnlyTheSavedCharacterWithItsSkin()
    {
        // A true MUSIC or SOUND flag means muted: MUSIC 1 gives a music level of -80 dB, and SOUND
        // 0 leaves sounds at 0 dB.
        Play.Saved("MyGlob_MUSIC\tint\t1", "MyGlob_SOUND\tint\t0", "MyGlob_SCORE_DISTANCE\tfloat\t1234",
            "MyGlob_TOTAL_DISTANCE\tfloat\t56789", "MyGlob_MY_PLAYER_IS\tstring\tConCompi");
        new Play(keepSaves: true);
        Assert.Equal((-80f, 0f), (Volume("MusicVolume"), Volume("SoundsVolume")));
        // Distances are rounded and shown with thousands separators and " m": 1234 becomes "1,234
        // m".
        Assert.Equal(("1,234 m", "56,789 m"), (Play.Text("BestScoreText"), Play.Text("MenuTotalText")));
        // The saved character ConCompi leaves only the dino playable active, wearing the "compi"
        // skin, and sets the motor's type to "dino".
        Assert.Equal(new[] { false, false, false, true }, new[] { "PlayableGoat", "PlayableHuman", "PlayableBiker", "PlayableDino" }.Select(Play.Active));
        Assert.Equal("compi", Play.Get<SkeletonAnimator>("PlayableDino").Skeleton.Skin);
        Assert.Equal("dino", Play.Motor.PlayerType);
        Assert.True(Play.Active("Panel_TapToStart"));
    }

    [Fact]
    public void MenuOpensItsPanelsTheCrossGoesBackAndExitAsks()
    {
        var p = new Play();
        p.Do("click Menu OnClickMenu");
        Assert.True(Play.Active("Panel_Menu") && Play.Active("Panel_UpCurrency") && !Play.Active("PlayableGoat"));
        Assert.Equal("menu", Play.Text("MenuCenterText"));
        // Each tuple is the click, the panel it opens and its centre title; the cross must close
        // that panel and reopen Panel_Menu.
        foreach (var (method, panel, title) in new[] { ("OnClickSurvivors", "Panel_Players", "survivors"), ("OnClickPowers", "Panel_PowerUps", "power ups"),
            ("OnClickStore", "Panel_Store", "store"), ("OnClickSettings", "Panel_Settings", "settings") })
        {
            p.Do("click Menu " + method);
            Assert.True(Play.Active(panel) && !Play.Active("Panel_Menu"));
            Assert.Equal(title, Play.Text("MenuCenterText"));
            p.Do("click Menu OnCrossClick");
            Assert.True(!Play.Active(panel) && Play.Active("Panel_Menu"));
        }
        // Crossing out of the top menu level saves, as the 77 in the file shows, and returns to
        // the title screen.
        Play.Data.MyGlob_COINS = 77;
        p.Do("click Menu OnCrossClick");
        Assert.Contains("MyGlob_COINS\tint\t77", Play.SavedText);
        Assert.True(Play.Active("Panel_TapToStart") && !Play.Active("Panel_Menu") && Play.Active("PlayableGoat"));

        Assert.Equal("open https://www.facebook.com", p.Do("click Menu OnClickFacebook").Trim());
        // This button prints nothing at all.
        Assert.Equal("", p.Do("click Menu OnClickMG"));
        p.Do("click Menu OnClickExit");
        Assert.True(Play.Active("Exit_Panel"));
        p.Do("click Menu OnClickExitNo");
        Assert.False(Play.Active("Exit_Panel") || Engine.Quitting);
        Play.Data.MyGlob_COINS = 78;
        // Only Yes quits, and the stub's Quit saves PlayerPrefs, which is why 78 reaches the file.
        p.Do("click Menu OnClickExit", "click Menu OnClickExitYes");
        Assert.True(Engine.Quitting);
        Assert.Contains("MyGlob_COINS\tint\t78", Play.SavedText);
    }

    [Fact]
    public void SettingsTogglesSwitchMixerCheckAndFlagAndRateUsAsks()
    {
        var p = new Play();
        p.Do("click Menu OnClickMenu", "click Menu OnClickSettings");
        Assert.True(Play.Active("MusicCheck") && Play.Active("SoundsCheck"));
        // The first click mutes music and hides its check; the second click restores both. Sound
        // is toggled on its own and leaves music at 0 dB.
        p.Do("click Panel_Settings OnClickMusic");
        Assert.Equal((-80f, false, true), (Volume("MusicVolume"), Play.Active("MusicCheck"), Play.Data.MyGlob_MUSIC));
        p.Do("click Panel_Settings OnClickMusic", "click Panel_Settings OnClickSound");
        Assert.Equal((0f, true, false), (Volume("MusicVolume"), Play.Active("MusicCheck"), Play.Data.MyGlob_MUSIC));
        Assert.Equal((-80f, false, true), (Volume("SoundsVolume"), Play.Active("SoundsCheck"), Play.Data.MyGlob_SOUND));
        Assert.Contains("rating requested", p.Do("click Panel_Settings OnClickRateUs"));
    }
}
