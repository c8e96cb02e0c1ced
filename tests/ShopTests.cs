/*
 * Exercise the shop side of the game through the Play harness: each test builds a fresh Play,
 * drives it with scripted "click object method" and "wait seconds" commands, and then checks the
 * shared Play.Data globals, on-screen texts, which objects are active and the saved text. Tests
 * that need earlier progress first call Play.Saved and then construct Play with keepSaves: true,
 * so the saved lines must be written before the constructor runs. Store purchases are completed
 * from outside the game with InAppPurchasing.CompletePurchase, and the gift ad is gated by
 * EzAds.Instance.rewardedVideoLoaded.
 */
using EasyMobile;
using Ez.Ads;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 15-21: upgrades, characters, in-app store, gift video, leaderboard.</summary>
public class ShopTests
{
    /// <summary>
    /// Both properties look the component up again on every read, so they always reflect the
    /// scene's current object.
    /// </summary>
    static myStoreScript Store => Play.Get<myStoreScript>("Store");
    static myCharactersPanelScript Carousel => Play.Get<myCharactersPanelScript>("Panel_Players");

    [Fact]
    public void UpgradeShowsItsLevelRaisesItForCoinsAndStopsAboveLevelFour()
    {
        var p = new Play();
        Play.Data.MyGlob_COINS = 3000;
        Play.Data.MyGlob_POWER_BOOST = 4;
        p.Do("click Menu OnClickMenu", "click Menu OnClickPowers");
        // With 3000 coins and the shield at level 0, the price is 1000, so one click leaves 2000
        // coins and level 1, whose price then reads 2000.
        Assert.Equal(("1000", "level 0: 7 seconds", "Level0"), (Play.Text("PriceShield"), Play.Text("DescShield"), Play.Get<Image>("SpriteShield").sprite.name));
        p.Do("click Panel_PowerUps OnClickShield");
        Assert.Equal((2000, 1, "2000"), (Play.Data.MyGlob_COINS, Play.Data.MyGlob_POWER_SHIELD, Play.Text("MenuCoinsText")));
        Assert.Equal(("2000", "level 1: 8 seconds", "Level1"), (Play.Text("PriceShield"), Play.Text("DescShield"), Play.Get<Image>("SpriteShield").sprite.name));
        // Saved entries are checked as tab-separated name, type and value lines.
        Assert.Contains("MyGlob_POWER_SHIELD\tint\t1", Play.SavedText);

        // The boost is already at level 4, and 16000 coins are expected to be spent exactly,
        // leaving 0 and level 5, after which the button is hidden.
        Play.Data.MyGlob_COINS = 16000;
        Assert.True(Play.Active("ButtonBoost"));
        p.Do("click Panel_PowerUps OnClickBoost");
        Assert.Equal((0, 5), (Play.Data.MyGlob_COINS, Play.Data.MyGlob_POWER_BOOST));
        Assert.False(Play.Active("ButtonBoost"));
        Assert.Equal("Level5", Play.Get<Image>("SpriteBoost").sprite.name);
    }

    [Fact]
    public void CarouselOpensOnTheSavedCharacterSlidesCharacter0InAfter27AndStepsBack()
    {
        // The saved player name makes the carousel open on that character instead of the default
        // one.
        Play.Saved("MyGlob_MY_PLAYER_IS\tstring\tConCera");
        var p = new Play(keepSaves: true);
        p.Do("click Menu OnClickMenu", "click Menu OnClickSurvivors");
        Assert.Equal(27, Carousel.Counter);
        Assert.True(Play.Active("ConCera") && !Play.Active("ConFarmy"));
        // The counter wraps forward from 27 to 0, and stepping back twice goes 0 → 27 → 26.
        p.Do("click Panel_Players OnClickDer");
        Assert.Equal(0, Carousel.Counter);
        Assert.True(!Play.Active("ConCera") && Play.Active("ConFarmy"));
        // A character stepped in from the right starts between x 9 and 10 and must reach exactly 0
        // within 0.3 seconds while still being to the right at 0.2.
        Assert.InRange(Play.Find("ConFarmy").transform.position.x, 9f, 10f);
        p.Do("wait 0.2");
        Assert.True(Play.Find("ConFarmy").transform.position.x > 0f);
        p.Do("wait 0.1");
        Assert.Equal(0f, Play.Find("ConFarmy").transform.position.x);
        p.Do("click Panel_Players OnClickIzq", "click Panel_Players OnClickIzq");
        Assert.Equal(26, Carousel.Counter);
        Assert.True(Play.Active("ConVelo3") && !Play.Active("ConCera"));
        // Stepping back makes the incoming character enter from the left side instead.
        Assert.InRange(Play.Find("ConVelo3").transform.position.x, -10f, -9f);
    }

    [Fact]
    public void CoinCharacterIsBoughtSavedAndThenPlayed()
    {
        var p = new Play();
        Play.Data.MyGlob_COINS = 6000;
        p.Do("click Menu OnClickMenu", "click Menu OnClickSurvivors", "click Panel_Players OnClickDer");
        // The coin price is shown with a thousands separator.
        Assert.Equal("5,000", Play.Text("ConJunior_Button"));
        // The first click on an unowned coin character buys it, 6000 − 5000 = 1000, and turns its
        // button into "play"; the second click selects it and starts the run.
        p.Do("click ConJunior OnClickBuy");
        Assert.Equal((1000, true, "play", "1,000"), (Play.Data.MyGlob_COINS, Play.Data.MyGlob_GOAT_JUNIOR, Play.Text("ConJunior_Button"), Play.Text("MenuCoinsText")));
        Assert.Contains("MyGlob_GOAT_JUNIOR\tint\t1", Play.SavedText);
        p.Do("click ConJunior OnClickBuy");
        Assert.Equal("ConJunior", Play.Data.MyGlob_MY_PLAYER_IS);
        Assert.True(Play.Active("Panel_TapToStart") && Play.Active("PlayableGoat"));
        Assert.Equal("junior", Play.Get<SkeletonAnimator>("PlayableGoat").Skeleton.Skin);
    }

    [Fact]
    public void FreeCharacterAlwaysPlaysAndStoreCharacterOnlyOnceBought()
    {
        var p = new Play();
        p.Do("click Menu OnClickMenu", "click Menu OnClickSurvivors");
        Assert.Equal("play", Play.Text("ConFarmy_Button"));
        p.Do("click ConFarmy OnClickBuyFree");
        Assert.Equal("ConFarmy", Play.Data.MyGlob_MY_PLAYER_IS);
        p.Do("click Menu OnClickMenu", "click Menu OnClickSurvivors", "click Panel_Players OnClickIzq");
        Assert.Equal("visit our store", Play.Text("ConCera_Button"));
        // Before the store purchase completes, the click leaves the selected character unchanged.
        p.Do("click ConCera OnClickBuyStore");
        Assert.Equal("ConFarmy", Play.Data.MyGlob_MY_PLAYER_IS);
        InAppPurchasing.CompletePurchase("ceratosaurus_product");
        // The test moves away and back so the character is shown again before its label is read
        // after the purchase.
        p.Do("click Panel_Players OnClickDer", "click Panel_Players OnClickIzq");
        Assert.Equal("play", Play.Text("ConCera_Button"));
        p.Do("click ConCera OnClickBuyStore");
        Assert.Equal("ConCera", Play.Data.MyGlob_MY_PLAYER_IS);
        Assert.True(Play.Active("PlayableDino"));
        Assert.Equal("cera", Play.Get<SkeletonAnimator>("PlayableDino").Skeleton.Skin);
    }

    [Fact]
    public void StoreShowsPricesRefusesUnpaidPurchasesAndCreditsACompletedOne()
    {
        var p = new Play();
        p.Do("click Menu OnClickMenu", "click Menu OnClickStore");
        Assert.Equal("$1.99", Play.Text("Price_biker_product"));
        // Buying without a completed purchase is refused and leaves the flag false.
        Assert.Contains("refused", p.Do("click Store Buy_Biker"));
        Assert.False(Store.CompraBikerBool);

        Play.Data.MyGlob_COINS = 1500;
        // This product adds 50000 coins and 20 gems: 1500 + 50000 = 51500.
        InAppPurchasing.CompletePurchase("50.000c_product");
        Assert.Equal((51500, 20, "51500"), (Play.Data.MyGlob_COINS, Play.Data.MyGlob_GEMS, Play.Text("MenuCoinsText")));
        Assert.Contains("MyGlob_COINS\tint\t51500", Play.SavedText);
        // The premium product sets both flags, hides its button and adds 20000 coins: 51500 +
        // 20000 = 71500.
        InAppPurchasing.CompletePurchase("premium_product");
        Assert.True(Store.CompraAdsRemoverBool && Store.CompraZombieGoatBool && !Play.Active("Button_Premium"));
        Assert.Equal(71500, Play.Data.MyGlob_COINS);

        p.Do("click Store OnClickRestore");
        Assert.True(Play.Active("Panel_Info"));
        Assert.Equal("purchases restored successfully", Play.Text("InfoText"));
    }

    [Fact]
    public void GiftShowsOnlyWithALoadedAdAndItsEndRewardsAndSaves()
    {
        var p = new Play();
        // With no ad loaded the gift button must be invisible and not clickable.
        EzAds.Instance.rewardedVideoLoaded = false;
        p.Do("wait 0.1");
        Assert.Equal(0f, Play.Get<Image>("StartGiftAd").color.a);
        Assert.False(Play.Get<Button>("StartGiftAd").interactable);
        EzAds.Instance.rewardedVideoLoaded = true;
        // After two seconds with an ad loaded, the button is fully opaque and clickable.
        p.Do("wait 2");
        Assert.Equal(1f, Play.Get<Image>("StartGiftAd").color.a);
        Assert.True(Play.Get<Button>("StartGiftAd").interactable);

        // Starting from zero, the reward is 500 coins and 5 gems, shown on the panel and saved.
        Assert.Contains("rewarded video ad shown", p.Do("click StartGiftAd OnClick"));
        Assert.True(Play.Active("Reward_Panel"));
        Assert.Equal(("500", "5"), (Play.Text("RewardCoinsText"), Play.Text("RewardGemsText")));
        Assert.Equal((500, 5), (Play.Data.MyGlob_COINS, Play.Data.MyGlob_GEMS));
        Assert.Contains("MyGlob_GEMS\tint\t5", Play.SavedText);
    }

    [Fact]
    public void LeaderboardStartsServicesThenReportsAndShowsTheLocalPlayersBoard()
    {
        Play.Saved("MyGlob_SCORE_DISTANCE\tfloat\t1234");
        var p = new Play(keepSaves: true);
        // The first click only starts the game services and opens no leaderboard.
        Assert.DoesNotContain("leaderboard", p.Do("click Menu OnClickLeader"));
        Assert.True(GameServices.IsInitialized());
        // Once the services are running, the second click reports the saved 1234 distance and
        // lists the local player first.
        Assert.Contains("1. " + Social.localUser.userName + " 1234", p.Do("click Menu OnClickLeader"));
        // Activating the panel fills in the board name and the local player's rank, score and
        // name.
        p.Do("click Panel_Leaderboard SetActive true");
        Assert.Equal(("myLeader", "1", "1234", Social.localUser.userName),
            (Play.Text("LeaderboardName"), Play.Text("MyRank"), Play.Text("MyScore"), Play.Text("MyName")));
    }
}
