/*
 * Pins down the branches, limits and failure paths behind the run and menu tests. These cover the
 * revive price, the interstitial every second run, power levels outside 0 to 5, and the coin
 * thresholds for the head start and for purchases. They also cover the by-name accessors of
 * EzDataManager, category save and load, unknown products and unknown reset types. Most tests
 * reach the game through Play's commands; some call EzDataManager or InAppPurchasing directly and
 * catch the console output with WithOutput. Checks that the prefs file does not exist prove that
 * nothing at all was saved, because a new Play deletes the file.
 */
using System.IO;
using System.Linq;
using System;
using EasyMobile;
using Ez.Ads;
using Ez.DataManager;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests
{
    /// <summary>
    /// Starts a run, or restarts one when another start click is passed, lets it go for the given
    /// seconds and then crashes. The wait is formatted invariantly, so 3.5 is written "3.5" under
    /// any culture.
    /// </summary>
    static Play RunAndCrash(Play p = null, string start = "click Menu OnClickStart", float seconds = 3.5f)
    {
        p ??= new Play();
        p.Do(start, FormattableString.Invariant($"wait {seconds}"));
        p.Crash();
        return p;
    }

    [Fact]
    public void RevivePriceRisesWithEachDeathOfARunAndTheGemButtonNeedsEnoughGems()
    {
        var p = RunAndCrash();
        Play.Data.MyGlob_GEMS = 2;
        Assert.Equal("2", Play.Text("GemsToResuText"));
        p.Do("click Menu OnClickResuGems", "wait 3.1");
        p.Crash();
        Assert.Equal("3", Play.Text("GemsToResuText"));
        Assert.False(Play.Get<Button>("B_Resurrect").interactable);
        Assert.True(Play.Get<Button>("B_DeadVideo").interactable);
        p.Do("click Menu OnClickResuSkip");
        RunAndCrash(p, "click Menu OnClickFinalRestart");
        Assert.Equal("2", Play.Text("GemsToResuText"));
    }

    [Fact]
    public void InterstitialShowsOnEverySecondFinishedRunAndNeverWithAdsRemoved()
    {
        // Each of the four ways through the end of a run (new best or not, video loaded or not)
        // shows the interstitial when its turn comes.
        (float seconds, bool best, bool loaded, bool shown)[] runs =
        {
            (3.5f, true, true, false), (4f, true, true, true), (3f, false, true, false), (3f, false, true, true),
            (5f, true, false, false), (5.5f, true, false, true), (3f, false, false, false), (3f, false, false, true),
            (6f, true, true, false), (6.5f, true, true, false), (3f, false, true, false),
        };
        // Runs 1, 3, 5 and 7 show the interstitial. A run is a new best when it lasts longer than
        // every earlier run. Button_DoubleCoins follows whether a rewarded video is loaded.
        var p = new Play();
        for (int run = 0; run < runs.Length; run++)
        {
            EzAds.Instance.rewardedVideoLoaded = runs[run].loaded;
            // premium_product is bought just before run 9, which would otherwise show the ad; runs
            // 9 and 10 then show none.
            if (run == 9) InAppPurchasing.CompletePurchase("premium_product");
            RunAndCrash(p, run == 0 ? "click Menu OnClickStart" : "click Menu OnClickFinalRestart", runs[run].seconds);
            // A shown interstitial prints a line containing "interstitial" while the run is
            // skipped.
            bool shown = p.Do("click Menu OnClickResuSkip").Contains("interstitial");
            Assert.Equal((run, runs[run].best, runs[run].loaded, runs[run].shown), (run, Play.Active("NewBestText"), Play.Active("Button_DoubleCoins"), shown));
        }
    }

    [Fact]
    public void PowerAndHeadStartLevelsOutsideZeroToFiveStartNoTimer()
    {
        var p = new Play();
        Play.Data.MyGlob_COINS = 2000;
        // Head start level 6 and shield level -1: after 20 s the nitro is still on, and after
        // another 20 s the shield is too, so neither has a timer that ends it.
        Play.Data.MyGlob_POWER_HEADSTART = 6;
        Play.Data.MyGlob_POWER_SHIELD = -1;
        p.Do("click Menu OnClickStart", "click Runner OnClickHeadStart", "wait 20");
        Assert.True(Play.Motor.IsNitro && Play.Hits.ImInvincible);
        Play.Spawn("Shield", 2f, 1.7f);
        p.Do("wait 20");
        Assert.True(Play.Active("ShieldOn"));
    }

    [Fact]
    public void HeadStartOfferNeedsMoreThanAThousandCoins()
    {
        var p = new Play();
        // Exactly 1000 is not enough; RunTests shows the button with 1001.
        Play.Data.MyGlob_COINS = 1000;
        p.Do("click Menu OnClickStart");
        Assert.False(Play.Active("Button_Headstart"));
    }

    [Fact]
    public void TooFewCoinsForAnUpgradeOrACharacterPunchesSoundsAndTellsWithNothingBought()
    {
        var p = new Play();
        // 999 coins is too little for the head-start upgrade. Nothing is charged or raised, the
        // currency panel plays NoMoneyPunch once, the Wrong clip plays once, and the info panel
        // closes again within 3.1 s.
        Play.Data.MyGlob_COINS = 999;
        p.Do("click Menu OnClickMenu", "click Menu OnClickPowers", "click Panel_PowerUps OnClickHead");
        Assert.Equal((999, 0), (Play.Data.MyGlob_COINS, Play.Data.MyGlob_POWER_HEADSTART));
        Assert.Equal("Play NoMoneyPunch", Play.Get<Animator>("Panel_UpCurrency").Asked.Single());
        Assert.Equal("PlayOneShot Wrong", Play.Get<AudioSource>("Sounds").Asked.Single());
        Assert.True(Play.Active("Panel_Info"));
        Assert.Equal("you can get more coins in the store!!!", Play.Text("InfoText"));
        p.Do("wait 3.1");
        Assert.False(Play.Active("Panel_Info"));

        // The character priced at 5,000 fails the same way, adding a second Wrong sound and
        // reopening the info panel.
        p.Do("click Menu OnCrossClick", "click Menu OnClickSurvivors", "click Panel_Players OnClickDer", "click ConJunior OnClickBuy");
        Assert.Equal((999, false), (Play.Data.MyGlob_COINS, Play.Data.MyGlob_GOAT_JUNIOR));
        Assert.Equal(2, Play.Get<AudioSource>("Sounds").Asked.Count);
        Assert.True(Play.Active("Panel_Info") && Play.Text("ConJunior_Button") == "5,000");
    }

    [Fact]
    public void ByNameCallsWithAnUnknownOrEmptyNameChangeNothing()
    {
        new Play();
        // Correct names set and read back through the same fields that Play.Data shows.
        Assert.True(EzDataManager.SetIntByName("MyGlob_GEMS", 9) && EzDataManager.GetIntByName("MyGlob_GEMS", out var gems) && gems == 9);
        Assert.True(EzDataManager.SetFloatByName("MyGlob_TOTAL_DISTANCE", 2.5f) && Play.Data.MyGlob_TOTAL_DISTANCE == 2.5f);
        Assert.True(EzDataManager.SetStringByName("MyGlob_MY_POWER_IS", "boost") && EzDataManager.GetStringByName("MyGlob_MY_POWER_IS", out var power) && power == "boost");
        // An empty name and a name that differs only in case both fail, so the lookup matches
        // names exactly.
        foreach (var name in new[] { "", "MyGlob_Coins" })
        {
            Assert.False(EzDataManager.SetIntByName(name, 5) || EzDataManager.SetBoolByName(name, true) || EzDataManager.SetFloatByName(name, 1f)
                || EzDataManager.SetStringByName(name, "x") || EzDataManager.GetIntByName(name, out _) || EzDataManager.GetBoolByName(name, out _));
        }
        // Reading an int field as a bool returns false and leaves the out value false.
        Assert.False(EzDataManager.GetBoolByName("MyGlob_COINS", out var wrongType) || wrongType);
        // The failed calls changed nothing: COINS stays 0, GEMS stays 9 from the first line, and
        // IsDataPassed stays false.
        Assert.Equal((0, 9, false), (Play.Data.MyGlob_COINS, Play.Data.MyGlob_GEMS, Play.Data.IsDataPassed));
    }

    [Fact]
    public void CategorySaveAndLoadTouchOnlyTheirKeysAndAnUnknownCategoryIsLoggedAndSavesNothing()
    {
        var p = new Play();
        (Play.Data.MyGlob_POWER_BOOST, Play.Data.MyGlob_COINS) = (3, 40);
        // A pause event with false and a save of the unknown category "PowerUps" are run together.
        // The missing file proves neither of them wrote anything.
        var log = p.Do("click EzDataManager OnApplicationPause False") + WithOutput(p, () => EzDataManager.SaveCategoryToPlayerPrefs("PowerUps"));
        Assert.Contains("Category PowerUps not found", log);
        Assert.False(File.Exists(Play.Prefs));
        // The known category saves POWER_BOOST but not COINS, which belongs to another category.
        WithOutput(p, () => EzDataManager.SaveCategoryToPlayerPrefs("PowerUpsData"));
        Assert.Contains("MyGlob_POWER_BOOST\tint\t3", Play.SavedText);
        Assert.DoesNotContain("MyGlob_COINS", Play.SavedText);

        (Play.Data.MyGlob_POWER_BOOST, Play.Data.MyGlob_COINS) = (1, 2);
        // An unknown category is logged and loads nothing, so both fields keep 1 and 2.
        Assert.Contains("Category Nope not found", WithOutput(p, () => EzDataManager.LoadCategoryFromPlayerPrefs("Nope")));
        Assert.Equal((1, 2), (Play.Data.MyGlob_POWER_BOOST, Play.Data.MyGlob_COINS));
        // Only the category's key comes back from the file: POWER_BOOST returns to 3, while COINS
        // keeps 2 because the file never held it.
        EzDataManager.LoadCategoryFromPlayerPrefs("PowerUpsData");
        Assert.Equal((3, 2), (Play.Data.MyGlob_POWER_BOOST, Play.Data.MyGlob_COINS));
    }

    /// <summary>
    /// Like Play.Do for direct calls: returns what the action printed after the current length of
    /// Output.
    /// </summary>
    static string WithOutput(Play p, System.Action act)
    {
        int from = p.Output.GetStringBuilder().Length;
        act();
        return p.Output.ToString().Substring(from);
    }

    [Fact]
    public void PurchaseOfAnUnknownProductGivesNothing()
    {
        new Play();
        var store = Play.Get<myStoreScript>("Store");
        // This id is unknown to the store: no coins, gems or purchase flags are granted and no
        // save is written.
        InAppPurchasing.CompletePurchase("2.000.000c_product");
        Assert.Equal((0, 0), (Play.Data.MyGlob_COINS, Play.Data.MyGlob_GEMS));
        Assert.False(store.CompraAdsRemoverBool || store.CompraZombieGoatBool || store.CompraBikerBool || store.CompraCeratosaurusBool || store.CompraCoinDoublerBool);
        Assert.False(File.Exists(Play.Prefs));
    }

    [Fact]
    public void CrossAtAnUnknownLevelAndResetOfAnUnknownTypeLeaveTheScreenAsItWas()
    {
        var p = new Play();
        // A cross on the title screen, where no menu panel is open, leaves the title screen up and
        // saves nothing.
        p.Do("click Menu OnCrossClick");
        Assert.True(Play.Active("Panel_TapToStart") && !Play.Active("Panel_Menu"));
        Assert.False(File.Exists(Play.Prefs));
        p.Do("click Menu OnClickStart", "wait 4");
        var menu = Play.Get<myPlayMenuScript>("Menu");
        // An unknown reset type still shows the loading panel, hides both the play and title
        // panels, and puts the runner back at -2.8.
        menu.ResetType = "Other";
        p.Do("click Menu ResetGame");
        Assert.True(Play.Active("Panel_Loading") && !Play.Active("Panel_PlayMode") && !Play.Active("Panel_TapToStart"));
        Assert.Equal(-2.8f, Play.Runner.x);
    }
}
