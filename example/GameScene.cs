/*
 * Builds the Game scene in code: it creates the runner, camera, chasing dinosaur, background,
 * pooled templates, spawners and the interface, then fills each component's public fields with the
 * objects and numbers an inspector would hold. Prefab makes templates under the Prefabs holder,
 * and Coin and Spawner build on it and on Go. Panel and Txt, from the other part of Scenes, supply
 * hidden panels and labels. The menu, store, ads, motor and collider scripts are added before
 * their assignment blocks, so they can point at one another both ways. Shared pieces, such as the
 * menu coin text, the Sounds source, the currency animator and the mixer, are handed to several
 * scripts at once.
 */
using System.Linq;
using EasyMobile;
using Ez.Ads;
using Ez.DataManager;
using Ez.Pooly;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public static partial class Scenes
{
    // The characters in carousel order; coin-priced ones own the flag MyGlob_<GROUP>_<NAME>.
    public static readonly string[] Characters =
    {
        "ConFarmy", "ConJunior", "ConBeetal", "ConClimber", "ConBubba", "ConLili", "ConShadow", "ConPrince", "ConTank", "ConZombie",
        "ConAlan", "ConEllie", "ConIan", "ConSarah", "ConAlan3", "ConBilly", "ConOwen", "ConClaire", "ConDennis", "ConBiker",
        "ConCompi", "ConGalli", "ConOvi", "ConDilo", "ConPachy", "ConVelo", "ConVelo3", "ConCera",
    };

    /// <summary>
    /// Each pair is a store product name and its displayed price. This order sets the order of
    /// InAppPurchasing.Products, store.ArrayProductsNames and the store price texts, which keeps
    /// those three index-aligned.
    /// </summary>
    static readonly (string name, string price)[] Products =
    {
        ("premium_product", "$4.99"), ("zombie_goat_product", "$0.99"), ("biker_product", "$1.99"), ("ceratosaurus_product", "$1.99"),
        ("coin_doubler_product", "$2.99"), ("20.000c_product", "$0.99"), ("50.000c_product", "$1.99"), ("100.000c_product", "$2.99"),
        ("250.000c_product", "$5.99"), ("1.000.000c_product", "$9.99"),
    };

    /// <summary>
    /// Makes a template as a child of holder. Under the Prefabs holder, which Panel leaves
    /// inactive, the template is inactive in the hierarchy. A size above zero adds a square trigger
    /// box raised by offsetY: size 1 with offsetY 0.5 covers local y 0 to 1. A destroyOffset above
    /// zero adds the despawner and DestroySelfScript with that offset. Zero for either skips that
    /// part, as the effect templates below do.
    /// </summary>
    static GameObject Prefab(GameObject holder, string name, string tag, float size, float offsetY, float destroyOffset)
    {
        var p = Go(name, holder, 0f, 0f, tag);
        if (size > 0f)
        {
            var box = p.AddComponent<BoxCollider2D>();
            box.isTrigger = true;
            box.size = new Vector2(size, size);
            box.offset = new Vector2(0f, offsetY);
        }
        if (destroyOffset > 0f)
        {
            p.AddComponent<PoolyDespawner>();
            p.AddComponent<DestroySelfScript>().DestroyOffset = destroyOffset;
        }
        return p;
    }

    /// <summary>
    /// Places one 0.5-unit trigger coin at local (x, y) inside a chunk. Its destroyOffset of 0
    /// gives it no despawner or DestroySelfScript of its own.
    /// </summary>
    static GameObject Coin(GameObject chunk, float x, float y)
    {
        var coin = Prefab(chunk, "Coin", "Coin", 0.5f, 0f, 0f);
        coin.transform.localPosition = new Vector3(x, y);
        coin.AddComponent<myCoinScript>();
        return coin;
    }

    static PoolySpawner Spawner(string name, GameObject parent, float x, float y, string category, float interval, params GameObject[] prefabs)
    {
        var s = Go(name, parent).AddComponent<PoolySpawner>();
        // The object is already parented, and its world position is set here. x is taken relative
        // to the parent's current world x, while y is absolute. The camera sits at x 0 when the
        // scene is built, so RexSpawner lands at (15, -2).
        s.transform.position = new Vector3(parent.transform.position.x + x, y, 0f);
        s.Category = category;
        s.Interval = interval;
        // Spawner takes transforms, so each template's transform is collected in the order given,
        // for example gem, shield, boost, magnet for the powers spawner.
        s.Prefabs = prefabs.Select(p => p.transform).ToArray();
        return s;
    }

    static void Game()
    {
        // The scene's own manager: the first to wake keeps the data, a later one destroys itself.
        Go("EzDataManager").AddComponent<EzDataManager>();
        // Holder for every pooled template. It starts inactive, so templates built under it stay
        // out of play.
        var prefabs = Panel("Prefabs", null);
        // The menu and the settings panel share this one mixer object.
        var mixer = new AudioMixer { name = "Mixer" };

        // The runner, its four playables as children 0-3, and its power visuals.
        var runner = Go("Runner", null, -2.8f, -2f, "Player");
        // Index order matters: play[i] matches kinds[i], and the four are handed on below as the
        // menu's goat, human, biker and dino playables.
        var play = new GameObject[4];
        string[] kinds = { "Goat", "Human", "Biker", "Dino" };
        for (int i = 0; i < 4; i++)
        {
            play[i] = Panel("Playable" + kinds[i], runner);
            play[i].AddComponent<Animator>();
            play[i].AddComponent<SkeletonAnimator>();
        }
        // Skin setters go on the goat, human and dino playables, and each one is given the
        // SkeletonAnimator on its own object.
        play[0].AddComponent<mySetSkinScript>().SkeletonAnim_PlayableGoat = play[0].GetComponent<SkeletonAnimator>();
        play[1].AddComponent<mySetSkinHumanScript>().Skel_Spine_PlayableHuman = play[1].GetComponent<SkeletonAnimator>();
        play[3].AddComponent<mySetSkinDinoScript>().SkeletonSpine_PlayableDino = play[3].GetComponent<SkeletonAnimator>();
        var body = runner.AddComponent<Rigidbody2D>();
        // Same value as motor.GravityScale, which is set further down.
        body.gravityScale = 3f;
        var feet = runner.AddComponent<CircleCollider2D>();
        // Radius 0.6 raised by 0.6 puts the circle's bottom at the runner's origin. The runner
        // starts at y -2, and the ground box (centre -2.5, height 1) tops out at -2, so the feet
        // start exactly on the ground.
        feet.radius = 0.6f;
        feet.offset = new Vector2(0f, 0.6f);
        // Standing trigger, 1.8 high and centred 1 up, so it spans local y 0.1 to 1.9.
        var up = runner.AddComponent<CapsuleCollider2D>();
        up.isTrigger = true;
        up.size = new Vector2(0.8f, 1.8f);
        up.offset = new Vector2(0f, 1f);
        // Low trigger spanning local y 0 to 0.7. It starts disabled while the standing one is on,
        // and the motor receives both as CollUpGO and CollDownGO.
        var down = runner.AddComponent<BoxCollider2D>();
        down.isTrigger = true;
        down.size = new Vector2(1f, 0.7f);
        down.offset = new Vector2(0f, 0.35f);
        down.enabled = false;
        var ground = Go("Ground", null, 0f, -2.5f, "Ground").AddComponent<BoxCollider2D>();
        // Centred at x 0, so a width of 1,000,000 covers x from -500,000 to 500,000.
        ground.size = new Vector2(1000000f, 1f);

        // The camera, the chasing dinosaur, shadow, magnet, background and thunder.
        var cam = Go("Camera");
        // z -10 places the camera in front of the objects at z 0 and of levelZ at -1.
        cam.transform.position = new Vector3(0f, 0f, -10f);
        var fill = cam.AddComponent<CameraFillSpriteScript>();
        fill.CameraGO = cam.AddComponent<Camera>();
        fill.HD1280x270 = 4.5f;
        fill.WXGA1280x800 = 4.8f;
        fill.Tablet3x2 = 5.2f;
        var camMotor = cam.AddComponent<CameraMotorScript>();
        camMotor.XRexStartTravelTime = 1f;
        camMotor.RexStartWaitTime = 1f;
        camMotor.XRexGoBackTravelTime = 1f;
        camMotor.GameObject_Player = runner;
        camMotor.XOffset = 5f;
        // CamRexPos has no parent and stays at world x -10. CamFinalPos and CamCrashPos are
        // children of the runner, so their offsets travel with it.
        camMotor.Cam_RexPos = Go("CamRexPos", null, -10f, 0f).transform;
        camMotor.Cam_FinalPos = Go("CamFinalPos", runner, 5f, 2f).transform;
        camMotor.Cam_CrashPos = Go("CamCrashPos", runner, 0f, 2f).transform;

        // Starts at x -14, which is 11.2 units behind the runner's -2.8, on the same y.
        var rex = Go("Rex", null, -14f, -2f);
        // The haunter and its step sounds share this one source.
        var rexAudio = rex.AddComponent<AudioSource>();
        var haunter = rex.AddComponent<myHaunterMotorScript>();
        haunter.DelayStartRoarAnim = 0.5f;
        haunter.DelayStartRoarSound = 0.2f;
        haunter.DelayStartRunSpeed = 1.5f;
        haunter.DelayStartRunAnims = 3f;
        haunter.TravelToGoatTime = 2f;
        // Both target points are runner children, 6 and 2 units behind it.
        haunter.Transform_RexFinalPos = Go("RexFinalPos", runner, -6f, 0f).transform;
        haunter.Transform_RexCrashFinalPos = Go("RexCrashPos", runner, -2f, 0f).transform;
        haunter.Animator_Haunter = rex.AddComponent<Animator>();
        haunter.AudioSource_Haunter = rexAudio;
        haunter.StartRoarClip = Clip("StartRoar");
        haunter.BiteClip = Clip("Bite");
        haunter.HeadClip = Clip("Head");
        haunter.RoarRunClip = Clip("RoarRun");
        haunter.TheGoatFather = runner;
        haunter.RexXOffset = 6f;
        haunter.RexYOffset = -2f;
        haunter.WaitRandomTimeMin = 2f;
        haunter.WaitRandomTimeMax = 5f;
        haunter.ArrayAnimsNames = new[] { 0, 1, 2 };
        var steps = rex.AddComponent<RexStepsScript>();
        steps.ArraySounds = new[] { Clip("Step1"), Clip("Step2"), Clip("Step3") };
        steps.AudioSource_Rex_JD = rexAudio;

        // Starts at the runner's own starting position, (-2.8, -2).
        var shadow = Go("Shadow", null, -2.8f, -2f).AddComponent<myPlayerShadow>();
        shadow.TheGoatFather = runner;
        var magnet = Go("CoinMagnet", null, 0f, 0f, "CoinMagnet");
        // Zero gravity keeps the magnet's body from falling. The follow script is given the runner
        // and a 1-unit lift.
        magnet.AddComponent<Rigidbody2D>().gravityScale = 0f;
        var pull = magnet.AddComponent<BoxCollider2D>();
        pull.isTrigger = true;
        pull.size = new Vector2(8f, 6f);
        var follow = magnet.AddComponent<myMagnetFollowScript>();
        follow.PlayerGO = runner;
        follow.YOffset = 1f;
        // Starts inactive, and the collider script receives it as CoinMagnetGO.
        magnet.SetActive(false);

        var bg = Go("Background").AddComponent<myBackgroundScrollingParallax>();
        bg.ParallaxSpeed = 0.5f;
        bg.BG_Size = 20f;
        bg.Transf_MainCamera = cam.transform;
        bg.ArraySprites = new[] { Art("BG1"), Art("BG2"), Art("BG3") };
        // Three tiles at x -20, 0 and 20, one BG_Size apart, each with a SpriteRenderer. Their
        // transforms feed the parallax script.
        bg.ArrayTransf_GO = Enumerable.Range(0, 3).Select(i => Go("BGTile" + i, bg.gameObject, 20f * i - 20f, 0f)).Select(t => t.AddComponent<SpriteRenderer>().transform).ToArray();

        var thunder = Go("Thunder").AddComponent<ThunderScript>();
        thunder.MinTime = 5f;
        thunder.MaxTime = 15f;
        thunder.Animator_ThunderMaker = thunder.gameObject.AddComponent<Animator>();
        thunder.AudioSource_ThunderMaker = thunder.gameObject.AddComponent<AudioSource>();
        thunder.ArrayAudios = new[] { Clip("Thunder1"), Clip("Thunder2") };

        // Prefabs: obstacles, level chunks with coins, gems and powers, birds, effects.
        var enemy = Prefab(prefabs, "EnemyDino", "Obstaculos", 1f, 0.5f, 10f);
        // The obstacle template above has a trigger box of 1 raised 0.5, so it spans local y 0 to
        // 1, and a despawn offset of 10.
        Go("EnemyBody", enemy).AddComponent<Animator>();
        enemy.AddComponent<AudioSource>();
        enemy.AddComponent<myEnemieScript>().DelayTimeToPlay = 0.5f;
        // A row of eight coins at local x 0 through 7 and y 0.5. The row itself has no collider.
        var row = Prefab(prefabs, "CoinsRow", null, 0f, 0f, 20f);
        for (int i = 0; i < 8; i++) Coin(row, i, 0.5f);
        row.AddComponent<myResetCoinsScript>();
        var arc = Prefab(prefabs, "CoinsArc", null, 0f, 0f, 20f);
        // Coin height is 1.5 + 0.75·(2 − |i − 2|), so i = 0..4 gives 1.5, 2.25, 3, 2.25, 1.5, a
        // hump peaking over the middle coin.
        var arcCoins = Enumerable.Range(0, 5).Select(i => Coin(arc, i, 1.5f + 1.5f * (2 - System.Math.Abs(i - 2)) / 2f)).ToArray();
        var jump = arc.AddComponent<myResetCoinsJumpScript>();
        // Both arrays get one slot per arc coin, five here, and follow arcCoins.Length if the arc
        // changes.
        jump.CoinsGOArray = new GameObject[arcCoins.Length];
        jump.CoinsV3Array = new Vector3[arcCoins.Length];
        // The gem and the three power templates share one shape, a 0.5 trigger box with a 10
        // despawn offset. Only the name and tag differ.
        var gem = Prefab(prefabs, "Gem", "Gem", 0.5f, 0f, 10f);
        var shield = Prefab(prefabs, "Shield", "Power_Shield", 0.5f, 0f, 10f);
        var boost = Prefab(prefabs, "Boost", "Power_Boost", 0.5f, 0f, 10f);
        var magnetPower = Prefab(prefabs, "Magnet", "Power_Magnet", 0.5f, 0f, 10f);
        // Birds have no collider, a 15 despawn offset and speeds between 1 and 3.
        var bird = Prefab(prefabs, "Bird", null, 0f, 0f, 15f).AddComponent<myEnemyBGScript>();
        bird.MinVelocity = 1f;
        bird.MaxVelocity = 3f;
        // The level piece has neither a collider nor a despawner.
        var piece = Prefab(prefabs, "LevelPiece", null, 0f, 0f, 0f);

        // Spawners ride ahead of the camera; level generators wait for the runner to pass them.
        var rexSpawner = Spawner("RexSpawner", cam, 15f, -2f, "Enemies", 3f, enemy);
        // Each spawner's controlling script gets the spawner back. The menu also keeps the rex and
        // powers spawners.
        rexSpawner.gameObject.AddComponent<EnemyGeneratorScript>().PoolySpawner_EnemyGenerator = rexSpawner;
        var powersSpawner = Spawner("PowersSpawner", cam, 18f, -0.3f, "PowerUps", 6f, gem, shield, boost, magnetPower);
        powersSpawner.gameObject.AddComponent<myPowersSpawner>().PoolySpawner_Powers = powersSpawner;
        var birdSpawner = Spawner("BirdSpawner", cam, 15f, 3f, "BGEnemies", 4f, bird.gameObject);
        birdSpawner.gameObject.AddComponent<myBGBirdSpawner>().PoolySpawner = birdSpawner;
        var level = Go("LevelGenerator").AddComponent<myLevelGenerator>();
        level.PlayerTransform = runner.transform;
        // This spawner is a child of the generator rather than the camera, at x 10 from it, with
        // the row and the arc as its templates.
        level.PoolySpawner_LevelGen = Spawner("LevelSpawner", level.gameObject, 10f, -2f, "Levels", 1f, row, arc);
        level.GeneratorJumpForward = 15f;
        level.IsGameStarted = true;
        level.FinishedSpawning = true;
        // Routes the spawner's Spawned event to the generator's OnSpawned. This can only be done
        // after the spawner is assigned, and the Z generator below does the same.
        level.PoolySpawner_LevelGen.Spawned += level.OnSpawned;
        var levelZ = Go("LevelGeneratorZ").AddComponent<LevelGeneratorScript>();
        levelZ.transform.position = new Vector3(0f, 0f, -1f);
        levelZ.PlayerTransform = runner.transform;
        levelZ.GeneratorJumpLenght = 10f;
        levelZ.PoolySpawnerGenerator = Spawner("LevelSpawnerZ", levelZ.gameObject, 0f, 0f, "LevelsZ", 1f, piece);
        levelZ.PoolySpawnerGenerator.Spawned += levelZ.OnSpawned;

        // The interface: title, menu, play mode, shops, settings, pause, revive, final and info panels.
        var ui = Go("Canvas");
        // Canvas is a plain active object. Every panel under it comes from Panel and starts
        // hidden, while Txt labels are active children of those panels.
        var tap = Panel("Panel_TapToStart", ui);
        var gift = Panel("StartGiftAd", ui);
        var menuPanel = Panel("Panel_Menu", ui);
        var currency = Panel("Panel_UpCurrency", ui);
        // The power upgrades and every coin-priced character share this one currency animator.
        var currencyAnimator = currency.AddComponent<Animator>();
        // menuCoins is shared by the menu, store, upgrades and character buyers. playGems goes to
        // the menu, motor and collider script, and playCoins to the menu and collider script.
        var menuCoins = Txt("MenuCoinsText", currency);
        var menuGems = Txt("MenuGemsText", currency);
        var playMode = Panel("Panel_PlayMode", ui);
        var playGems = Txt("PlaymodeGemsText", playMode);
        var playCoins = Txt("PlaymodeCoinsText", playMode);
        var info = Panel("Panel_Info", ui);
        info.AddComponent<myInfoPanelScript>();
        var infoText = Txt("InfoText", info);
        // This one Sounds source is handed out with every cash, wrong and click clip below.
        var sound = Go("Sounds").AddComponent<AudioSource>();
        var cash = Clip("Cash");
        var wrong = Clip("Wrong");

        // These five are created before any wiring, so each block can assign references both ways,
        // for example menu.myPlayerMotorScript and motor.myPlayMenuScript.
        var menu = Go("Menu").AddComponent<myPlayMenuScript>();
        var store = Go("Store").AddComponent<myStoreScript>();
        var ads = Go("Ads").AddComponent<myAdsMotorScript>();
        var motor = runner.AddComponent<myPlayerMotorScript>();
        var hits = runner.AddComponent<myPlayerColliderScript>();

        menu.BestScoreTextGO = Txt("BestScoreText", tap);
        menu.MenuTotalText = Txt("MenuTotalText", tap);
        menu.PlaymodeGemsText = playGems;
        menu.PlaymodeCoinsText = playCoins;
        menu.GamePlayScoreTextGO = Txt("GamePlayScoreText", playMode);
        menu.MenuCoinsText = menuCoins;
        menu.MenuGemsText = menuGems;
        menu.MenuCenterText = Txt("MenuCenterText", currency);
        menu.Panel_TapToStart = tap;
        menu.StartGiftAd = gift;
        menu.Panel_Menu = menuPanel;
        menu.Panel_UpCurrency = currency;
        menu.Panel_PlayMode = playMode;
        menu.Panel_Players = Panel("Panel_Players", ui);
        menu.Panel_PowerUps = Panel("Panel_PowerUps", ui);
        menu.Panel_Store = Panel("Panel_Store", ui);
        menu.Panel_Settings = Panel("Panel_Settings", ui);
        menu.Panel_Loading = Panel("Panel_Loading", ui);
        menu.Panel_Loading.AddComponent<myLoadingPanelScript>().WaitTime = 1f;
        menu.Panel_Pause = Panel("Panel_Pause", ui);
        menu.Panel_Resurrect = Panel("Panel_Resurrect", ui);
        menu.MenuBG = Panel("MenuBG", ui);
        menu.Audio_Main = menu.gameObject.AddComponent<AudioSource>();
        menu.MenuClip = Clip("Menu");
        // The menu source starts loaded with the menu clip. motor.AudioSource_MainSound is this
        // same source.
        menu.Audio_Main.clip = menu.MenuClip;
        menu.RunClip = Clip("Run");
        // Playable order comes from the runner loop: 0 goat, 1 human, 2 biker, 3 dino.
        menu.Spine_PlayableGoat = play[0];
        menu.Spine_PlayableHuman = play[1];
        menu.Spine_PlayableBiker = play[2];
        menu.Spine_PlayableDino = play[3];
        menu.myPlayerMotorScript = motor;
        menu.CameraMotorScript = camMotor;
        menu.myHaunterMotorScript = haunter;
        menu.myAdsMotorScript = ads;
        menu.myStoreScript = store;
        menu.myPlayerColliderScript = hits;
        menu.PoolySp_RexSpawner = rexSpawner;
        menu.PoolySp_PowersSpawner = powersSpawner;
        menu.myLevelGenerator = level;
        menu.RexSpDelay = 5f;
        menu.PowersSpDelay = 8f;
        menu.ResuRexSpDelay = 3f;
        menu.ResuPowersSpDelay = 5f;
        menu.AudioMix = mixer;
        menu.NormalSnapshot = new AudioMixerSnapshot { name = "Normal" };
        menu.PausedSnapshot = new AudioMixerSnapshot { name = "Paused" };
        menu.DelayToMusic = 1f;
        // The revive panel holds the gem text and two buttons.
        menu.GemsToResuText = Txt("GemsToResuText", menu.Panel_Resurrect);
        menu.B_DeadVideo = Go("B_DeadVideo", menu.Panel_Resurrect);
        menu.B_DeadVideo.AddComponent<Button>();
        menu.B_Resurrect = Go("B_Resurrect", menu.Panel_Resurrect);
        menu.B_Resurrect.AddComponent<Button>();
        menu.FinalBG = Panel("FinalBG", ui);
        menu.Final_Panel = Panel("Final_Panel", ui);
        menu.FinalDistanceText = Txt("FinalDistanceText", menu.Final_Panel);
        menu.FinalCoinsText = Txt("FinalCoinsText", menu.Final_Panel);
        // Only this label has starting text. The field takes its GameObject, not the Text.
        menu.NewBestText = Txt("NewBestText", menu.Final_Panel, "new best!").gameObject;
        menu.Button_DoubleCoins = Go("Button_DoubleCoins", menu.Final_Panel);
        // The headstart button lives in the play-mode panel and is also handed to the motor.
        menu.Button_Headstart = Go("Button_Headstart", playMode);
        menu.Panel_CountDown = Panel("Panel_CountDown", ui);
        menu.Exit_Panel = Panel("Exit_Panel", ui);
        menu.URLmyGamesAndroid = "https://play.google.com/store/apps";
        menu.URLmyGamesIos = "https://apps.apple.com";
        menu.Url_youtube = "https://www.youtube.com";
        menu.Url_facebook = "https://www.facebook.com";
        menu.Url_instagram = "https://www.instagram.com";
        menu.Url_twitter = "https://twitter.com";
        menu.Url_pinterest = "https://www.pinterest.com";
        menu.Url_linkedin = "https://www.linkedin.com";

        motor.CollUpGO = up;
        motor.CollDownGO = down;
        motor.Rigidbody2D_TheGoatFather = body;
        motor.CircleCollider2D = feet;
        // The motor's animator is the goat playable's.
        motor.TheAnimator = play[0].GetComponent<Animator>();
        motor.InGameScoreText = menu.GamePlayScoreTextGO;
        motor.MenuGemsText = playGems;
        motor.B_Jump = Go("B_Jump", playMode);
        motor.B_Slide = Go("B_Slide", playMode);
        motor.B_Pause = Go("B_Pause", playMode);
        // The dust and headstart effects are hidden children of the runner.
        motor.Dust_PS = Panel("Dust", runner);
        motor.HeadstartGO = Panel("HeadstartFx", runner);
        motor.PoolySpawner_Powers = powersSpawner;
        motor.ButttonHeadstart = menu.Button_Headstart;
        motor.DelayStartRun = 3f;
        motor.SpeedToSet = 6f;
        motor.SpeedMultiplier = 0.1f;
        motor.GravityScale = 3f;
        motor.JumpForce = 12f;
        motor.FallMultiplier = 5f;
        motor.AudioSource_PlayerSound = runner.AddComponent<AudioSource>();
        motor.AudioSource_MainSound = menu.Audio_Main;
        motor.JumpSound = Clip("Jump");
        motor.SlideSound = Clip("Slide");
        motor.myPlayMenuScript = menu;
        motor.myHaunterMotorScript = haunter;
        motor.myPlayerShadow = shadow;
        motor.myPlayerColliderScript = hits;
        motor.CameraMotorScript = camMotor;

        hits.MenuCoinsText = playCoins;
        hits.MenuGemsText = playGems;
        // Each pickup kind has its own source on the runner, so starting one pickup sound does not
        // stop another's.
        hits.CoinAS = runner.AddComponent<AudioSource>();
        hits.GemAS = runner.AddComponent<AudioSource>();
        hits.ShieldAS = runner.AddComponent<AudioSource>();
        hits.BoostAS = runner.AddComponent<AudioSource>();
        hits.CoinMagnetAS = runner.AddComponent<AudioSource>();
        // Effect templates sit under the Prefabs holder with no collider and no despawner.
        hits.CoinPS = Prefab(prefabs, "CoinFx", null, 0f, 0f, 0f);
        hits.GemPS = Prefab(prefabs, "GemFx", null, 0f, 0f, 0f);
        hits.ShieldPS = Prefab(prefabs, "ShieldFx", null, 0f, 0f, 0f);
        hits.BoostPS = Prefab(prefabs, "BoostFx", null, 0f, 0f, 0f);
        hits.CoinMagnetPS = Prefab(prefabs, "MagnetFx", null, 0f, 0f, 0f);
        // The shield and boost visuals are hidden runner children. The magnet is the inactive
        // follower built above.
        hits.ShieldGO = Panel("ShieldOn", runner);
        hits.BoostGO = Panel("BoostOn", runner);
        hits.CoinMagnetGO = magnet;
        hits.myPlayerMotorScript = motor;
        hits.myStoreScript = store;

        // The gift video, the ads and their rewards.
        var giftScript = gift.AddComponent<myVideoGiftScript>();
        // The Image and the Button go on the gift panel itself.
        giftScript.GiftGO = gift.AddComponent<Image>();
        giftScript.GiftButtGO = gift.AddComponent<Button>();
        giftScript.myAdsMotorScript = ads;
        ads.Reward_Panel = Panel("Reward_Panel", ui);
        ads.RewradsUpText = Txt("RewardsUpText", ads.Reward_Panel);
        ads.RewardCoinsText = Txt("RewardCoinsText", ads.Reward_Panel);
        ads.RewardGemsText = Txt("RewardGemsText", ads.Reward_Panel);
        // One reward gives 500 coins and 5 gems.
        ads.CoinsToReward = 500;
        ads.GemsToReward = 5;
        ads.AudioSource_Button = sound;
        ads.Clip = cash;
        ads.myPlayMenuScript = menu;
        ads.myPlayerColliderScript = hits;
        ads.FinalCoinsText = menu.FinalCoinsText;
        // The double-coins button on the final panel is the ad button.
        ads.Button_WatchFinalAd = menu.Button_DoubleCoins;
        // The ad script hears of completed rewarded videos through this event.
        Go("EzAds").AddComponent<EzAds>().RewardedVideoAdCompleted += ads.AdCompleted;

        // The in-app store and its products.
        InAppPurchasing.Products = Products.Select(p => new IAPProduct { Name = p.name, Price = p.price }).ToArray();
        // The Products list above is static, so it is kept across scene loads, and
        // GetProductLocalizedData reads prices from it; a name that is not listed gets a null
        // price. Names and price texts follow the Products order, so index k of each refers to the
        // same product.
        store.ArrayProductsNames = Products.Select(p => p.name).ToArray();
        store.ArrayPricesTextsGO = Products.Select(p => Txt("Price_" + p.name, menu.Panel_Store)).ToArray();
        store.ButtonPremiumGO = Go("Button_Premium", menu.Panel_Store);
        store.ButtonZombieGO = Go("Button_Zombie", menu.Panel_Store);
        store.ButtonBikerGO = Go("Button_Biker", menu.Panel_Store);
        store.ButtonCeraGO = Go("Button_Cera", menu.Panel_Store);
        store.ButtonCoinDGO = Go("Button_CoinDoubler", menu.Panel_Store);
        store.MenuCoinsText = menuCoins;
        store.MenuGemsText = menuGems;
        store.InfoPanel_Pan = info;
        store.InfoText = infoText;

        // Power-up upgrades, levels 0 to 5.
        var powers = menu.Panel_PowerUps.AddComponent<myPowersScript>();
        // Six levels: sprites Level0 to Level5, descriptions of 7+i seconds (level 0 says 7, level
        // 5 says 12), and prices doubling from 1000 to 32000.
        powers.ArrayLevelSprites = Enumerable.Range(0, 6).Select(i => Art("Level" + i)).ToArray();
        powers.ArrayLevelDescription = Enumerable.Range(0, 6).Select(i => "level " + i + ": " + (7 + i) + " seconds").ToArray();
        powers.ArrayLevelPrice = new[] { 1000, 2000, 4000, 8000, 16000, 32000 };
        // Builds one upgrade row on the power-ups panel. The image, description and price label
        // come back through the out parameters and the button as the return value. The out targets
        // are fields of myPowersScript, so they are filled directly.
        GameObject Row(string power, out Image sprite, out Text desc, out Text price)
        {
            sprite = Go("Sprite" + power, menu.Panel_PowerUps).AddComponent<Image>();
            desc = Txt("Desc" + power, menu.Panel_PowerUps);
            price = Txt("Price" + power, menu.Panel_PowerUps);
            return Go("Button" + power, menu.Panel_PowerUps);
        }
        powers.ButtonHeadGO = Row("Head", out powers.SpriteHeadGO, out powers.DescHeadGO, out powers.PriceHeadGO);
        powers.ButtonShieldGO = Row("Shield", out powers.SpriteShieldGO, out powers.DescShieldGO, out powers.PriceShieldGO);
        powers.ButtonBoostGO = Row("Boost", out powers.SpriteBoostGO, out powers.DescBoostGO, out powers.PriceBoostGO);
        // The Coin row fills the CoinM fields.
        powers.ButtonCoinGO = Row("Coin", out powers.SpriteCoinMGO, out powers.DescCoinMGO, out powers.PriceCoinMGO);
        powers.MenuCoinsText = menuCoins;
        // Both sources are the shared Sounds one, while the cash and wrong clips differ.
        powers.AudioSGO = sound;
        powers.AudioSource_wrong = sound;
        powers.AudioClip = cash;
        powers.AudioClip_wrong = wrong;
        powers.Animator_CurrencyHolder = currencyAnimator;
        powers.InfoPanel = info;
        powers.InfoText = infoText;

        // The character carousel: Farmy is free, Zombie, Biker and Cera come from the store.
        var carousel = menu.Panel_Players.AddComponent<myCharactersPanelScript>();
        carousel.XPosDer = 10f;
        carousel.XPosIzq = -10f;
        carousel.TravelTime = 0.3f;
        // One slot per name, in Characters order.
        carousel.ArrayCharacters = new GameObject[Characters.Length];
        for (int i = 0; i < Characters.Length; i++)
        {
            // Each character gets a hidden panel named by its id and a label named id_Button.
            var id = Characters[i];
            var c = Panel(id, menu.Panel_Players);
            carousel.ArrayCharacters[i] = c;
            var label = Txt(id + "_Button", c);
            // The index picks the script. 0 is free, 9 ConZombie, 19 ConBiker and 27 ConCera come
            // from the store, and every other index is bought with coins. These indices depend on
            // the Characters order.
            if (i == 0)
            {
                var free = c.AddComponent<myCharactersFreeScript>();
                free.CharPlayText = label;
                free.myPlayMenuScript = menu;
                free.MyPlayerNameToSet = id;
            }
            else if (i == 9 || i == 19 || i == 27)
            {
                var shop = c.AddComponent<myCharactersStoreScript>();
                // Exactly one of the three flags is true for each store character.
                shop.ImZombie = i == 9;
                shop.ImBiker = i == 19;
                shop.ImCera = i == 27;
                shop.myStoreScript = store;
                shop.myPlayMenuScript = menu;
                shop.CharPlayButtonText = label;
                shop.MyPlayerNameToSet = id;
            }
            else
            {
                var buy = c.AddComponent<myCharactersScript>();
                // The group comes from the index: 1-8 GOAT, 10-18 HUMAN, 20-26 DINO. Substring(3)
                // drops the Con prefix, so ConJunior at 1 gives MyGlob_GOAT_JUNIOR and ConAlan3 at
                // 14 gives MyGlob_HUMAN_ALAN3.
                buy.MyGlobForThisCharacter = "MyGlob_" + (i < 9 ? "GOAT_" : i < 19 ? "HUMAN_" : "DINO_") + id.Substring(3).ToUpperInvariant();
                buy.ThisCharButtonText = label;
                buy.CoinsText = menuCoins;
                // Integer division steps the price every ten indices: 1-8 cost 5000, 10-18 cost
                // 10000, and 20-26 cost 15000.
                buy.ThisCharPrice = 5000 * (1 + i / 10);
                buy.MyPlayerIsName = id;
                buy.AudioSourceGO = sound;
                buy.AudioClipCashGO = cash;
                buy.AudioClipWrong = wrong;
                buy.myStoreScript = store;
                buy.myPlayMenuScript = menu;
                buy.Animator_CurrencyHolder = currencyAnimator;
                buy.InfoPanel = info;
                buy.InfoText = infoText;
            }
        }

        // Settings, leaderboard and the rest.
        var settings = menu.Panel_Settings.AddComponent<mySettingsScript>();
        // The settings share the mixer with the menu.
        settings.AudMixer = mixer;
        settings.MusicCheck = Go("MusicCheck", menu.Panel_Settings);
        settings.SoundsCheck = Go("SoundsCheck", menu.Panel_Settings);

        var board = Panel("Panel_Leaderboard", ui).AddComponent<myLeaderboard>();
        board.ArrayUsers = new string[1];
        board.Text_LeaderboardName = Txt("LeaderboardName", board.gameObject);
        board.Text_MyRank = Txt("MyRank", board.gameObject);
        board.Text_MyName = Txt("MyName", board.gameObject);
        board.Text_MyScore = Txt("MyScore", board.gameObject);

        var click = Go("ButtonSound").AddComponent<myPlaySoundScript>();
        click.AudioSourceGO = sound;
        click.AudioClipGO = Clip("Click");
        // A respawn point at (3, 1) tagged Respawn, given an inactive template from the Prefabs
        // holder.
        Go("RespawnPoint", null, 3f, 1f, "Respawn").AddComponent<Example_FindGameObject>().respawnPrefab = Prefab(prefabs, "RespawnThing", null, 0f, 0f, 0f);
        Go("ObscuredInt").AddComponent<GetObscuretInt>().key = "Key_Coins_I_Own";
        Go("ObscuredFloat").AddComponent<GetObscuredFloat>().key = "Key_Best_Distance";
    }
}
