/*
 * Runs the game's screen flow and the life of each run from one component. It switches UI panels,
 * picks one of four character rigs from the saved selection, starts and stops the two Pooly
 * spawners, and moves saved coins, gems and distances through EzDataManager. A run starts in
 * OnClickStart and reaches PlayerIsDead when the player dies. From there, either a gem or video
 * resurrection goes through PlayerResurrected and CountdownWait, or OnClickResuSkip banks the run
 * and shows the final panel. ResetGame tears the run down and reads ResetType to restart or return
 * to tap-to-start through OnInit, while MenuLevel tells OnCrossClick how far to step back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EasyMobile;
using Ez;
using Ez.Pooly;
using Ez.Ads;
using Ez.DataManager;

public class myPlayMenuScript : MonoBehaviour
{

    /// <summary>
    /// Gem cost of the next resurrection. OnClickStart sets it to 1 and each PlayerIsDead raises it
    /// by one before showing it, so deaths in one run are offered at 2, 3, 4 and so on.
    /// </summary>
    public int GemsResuPrice;
    public Text BestScoreTextGO;
    public Text PlaymodeGemsText, PlaymodeCoinsText;
    public Text GamePlayScoreTextGO;
    public Text MenuTotalText;
    public Text MenuCoinsText, MenuGemsText;
    public Text MenuCenterText;

    public GameObject Panel_TapToStart;
    public GameObject StartGiftAd;
    public GameObject Panel_Menu;
    public GameObject Panel_UpCurrency;
    public GameObject Panel_PlayMode;
    public GameObject Panel_Players;
    public GameObject Panel_PowerUps;
    public GameObject Panel_Store;
    public GameObject Panel_Settings;
    public GameObject Panel_Loading;
    public GameObject Panel_Pause;
    public GameObject Panel_Resurrect;
    public GameObject MenuBG;

    public AudioSource Audio_Main;
    public GameObject Spine_PlayableGoat;
    public GameObject Spine_PlayableHuman;
    public GameObject Spine_PlayableBiker;
    public GameObject Spine_PlayableDino;

    
    public myPlayerMotorScript myPlayerMotorScript;
    public CameraMotorScript CameraMotorScript;
    public myHaunterMotorScript myHaunterMotorScript;
    public myAdsMotorScript myAdsMotorScript;
    public myStoreScript myStoreScript;
    public myPlayerColliderScript myPlayerColliderScript;
    public myLevelGenerator myLevelGenerator;

    /// <summary>
    /// Both spawners start in OnClickStart and again in CountdownWait, and stop in PlayerIsDead and
    /// ResetGame.
    /// </summary>
    public PoolySpawner PoolySp_RexSpawner;
    public PoolySpawner PoolySp_PowersSpawner;
    /// <summary>
    /// Delays passed to StartSpawnWithDelay: this pair at the start of a run, the Resu pair after a
    /// resurrection countdown.
    /// </summary>
    public float RexSpDelay;
    public float PowersSpDelay;
    public float ResuRexSpDelay;
    public float ResuPowersSpDelay;

    [Header("Audio")]
    public UnityEngine.Audio.AudioMixer AudioMix;
    public UnityEngine.Audio.AudioMixerSnapshot NormalSnapshot;
    public UnityEngine.Audio.AudioMixerSnapshot PausedSnapshot;
    public AudioClip RunClip;
    public AudioClip MenuClip;
    /// <summary>
    /// Seconds that AudioSource.PlayDelayed waits before RunClip starts in OnClickStart.
    /// </summary>
    public float DelayToMusic;
    

    /// <summary>
    /// PlayerIsDead writes the price into GemsToResuText and sets the Button interactable state of
    /// B_DeadVideo and B_Resurrect.
    /// </summary>
    public Text GemsToResuText;
    public GameObject B_DeadVideo, B_Resurrect;

    public GameObject FinalBG;
    public GameObject Final_Panel;
    public Text FinalDistanceText;
    public Text FinalCoinsText;
    public GameObject NewBestText;
    /// <summary>
    /// Toggled on each banked run when CompraAdsRemoverBool is false. When true, an interstitial is
    /// shown and it flips to false; otherwise it flips to true, so an interstitial appears on every
    /// second finished run.
    /// </summary>
    public bool ShowAd;
    public GameObject Button_DoubleCoins;
    public GameObject Button_Headstart;

    public GameObject Panel_CountDown;

    public GameObject Exit_Panel;

    /// <summary>
    /// Read by ResetGame: "Restart" begins a new run, "MainMenu" goes back to tap-to-start, and any
    /// other value only tears the run down.
    /// </summary>
    public string ResetType = "";
    /// <summary>
    /// OnClickMenu sets "Menu" and each sub-panel opener sets "DeepMenu"; OnCrossClick reads it to
    /// step back one level.
    /// </summary>
    public string MenuLevel = "";
    public string LeaderboardName = "";

    [Header("Url's")]
    public string URLmyGamesAndroid = "";
    public string URLmyGamesIos = "";
    public string Url_youtube = "";
    public string Url_facebook = "";
    public string Url_instagram = "";
    public string Url_twitter = "";
    public string Url_pinterest = "";
    public string Url_linkedin = "";
    

    /// <summary>
    /// Holds the same type string written to myPlayerMotorScript.PlayerType by the Active* methods.
    /// </summary>
    public string MyPlayerType = "";


    /// <summary>
    /// Writes the mixer volumes from the saved flags before OnInit. A true MUSIC or SOUND flag
    /// writes -80 and false writes 0, and OnInit runs in both branches.
    /// </summary>
    public void Start()
    {
        if (EzDataManager.Instance.MyGlob_MUSIC == true)
        {
            AudioMix.SetFloat("MusicVolume", -80);
        }
        else
        {
            AudioMix.SetFloat("MusicVolume", 0);
        }

        if (EzDataManager.Instance.MyGlob_SOUND == true)
        {
            AudioMix.SetFloat("SoundsVolume", -80);
            OnInit();
        }
        else
        {
            AudioMix.SetFloat("SoundsVolume", 0);
            OnInit();
        }
    }



    /// <summary>
    /// Builds the tap-to-start screen: best and total distance, hidden menu panels, main audio
    /// playing and the rig for the saved character. Also reached from OnCrossClick at the top menu
    /// and from ResetGame with "MainMenu".
    /// </summary>
    public void OnInit()
    {
        // The "#,##0" format rounds to whole metres and groups thousands, so 12345.6 shows as
        // "12,346 m" in a culture that uses commas.
        BestScoreTextGO.text = EzDataManager.Instance.MyGlob_SCORE_DISTANCE.ToString("#,##0") + " m";
        MenuTotalText.text = EzDataManager.Instance.MyGlob_TOTAL_DISTANCE.ToString("#,##0") + " m";

        Panel_UpCurrency.SetActive(false);
        Panel_Menu.SetActive(false);
        Panel_Players.SetActive(false);
        MenuBG.SetActive(false);


        Panel_TapToStart.SetActive(true);
        StartGiftAd.SetActive(true);

        Audio_Main.Play();

        // Maps each saved character ID to one of four rigs, and the empty string falls back to the
        // goat. An ID that matches no case leaves the rigs, PlayerType and MyPlayerType as they
        // were.
        switch (EzDataManager.Instance.MyGlob_MY_PLAYER_IS)
        {
            case "ConFarmy":
                ActiveGoat();
                break;
            case "ConJunior":
                ActiveGoat();
                break;
            case "ConBeetal":
                ActiveGoat();
                break;
            case "ConClimber":
                ActiveGoat();
                break;
            case "ConBubba":
                ActiveGoat();
                break;
            case "ConLili":
                ActiveGoat();
                break;
            case "ConShadow":
                ActiveGoat();
                break;
            case "ConPrince":
                ActiveGoat();
                break;
            case "ConTank":
                ActiveGoat();
                break;
            case "ConZombie":
                ActiveGoat();
                break;
            case "ConAlan":
                ActiveHuman();
                break;
            case "ConEllie":
                ActiveHuman();
                break;
            case "ConIan":
                ActiveHuman();
                break;
            case "ConSarah":
                ActiveHuman();
                break;
            case "ConAlan3":
                ActiveHuman();
                break;
            case "ConBilly":
                ActiveHuman();
                break;
            case "ConOwen":
                ActiveHuman();
                break;
            case "ConClaire":
                ActiveHuman();
                break;
            case "ConDennis":
                ActiveHuman();
                break;
            case "ConBiker":
                ActiveBiker();
                break;
            case "ConCompi":
                ActiveDino();
                break;
            case "ConGalli":
                ActiveDino();
                break;
            case "ConOvi":
                ActiveDino();
                break;
            case "ConDilo":
                ActiveDino();
                break;
            case "ConPachy":
                ActiveDino();
                break;
            case "ConVelo":
                ActiveDino();
                break;
            case "ConVelo3":
                ActiveDino();
                break;
            case "ConCera":
                ActiveDino();
                break;
            case "":
                ActiveGoat();
                break;
        }
    }

    



    /// <summary>
    /// Each Active* method enables exactly one of the four rigs and writes one type string to both
    /// PlayerType and MyPlayerType, so the two stay in step.
    /// </summary>
    public void ActiveGoat()
    {
        Spine_PlayableGoat.SetActive(true);
        Spine_PlayableHuman.SetActive(false);
        Spine_PlayableBiker.SetActive(false);
        Spine_PlayableDino.SetActive(false);

        myPlayerMotorScript.PlayerType = "goat";
        MyPlayerType = "goat";
    }
    public void ActiveHuman()
    {
        Spine_PlayableGoat.SetActive(false);
        Spine_PlayableHuman.SetActive(true);
        Spine_PlayableBiker.SetActive(false);
        Spine_PlayableDino.SetActive(false);

        myPlayerMotorScript.PlayerType = "human";
        MyPlayerType = "human";
    }
    public void ActiveBiker()
    {
        Spine_PlayableGoat.SetActive(false);
        Spine_PlayableHuman.SetActive(false);
        Spine_PlayableBiker.SetActive(true);
        Spine_PlayableDino.SetActive(false);

        myPlayerMotorScript.PlayerType = "biker";
        MyPlayerType = "biker";
    }
    public void ActiveDino()
    {
        Spine_PlayableGoat.SetActive(false);
        Spine_PlayableHuman.SetActive(false);
        Spine_PlayableBiker.SetActive(false);
        Spine_PlayableDino.SetActive(true);

        myPlayerMotorScript.PlayerType = "dino";
        MyPlayerType = "dino";
    }




    /// <summary>
    /// Begins a run: it zeroes the HUD, switches to the play panel, starts the player, camera and
    /// haunter, then both spawners after their delays, and swaps the music to RunClip. ResetGame
    /// calls it for a restart.
    /// </summary>
    public void OnClickStart()
    {
        GamePlayScoreTextGO.text = "0";
        PlaymodeCoinsText.text = "0";
        PlaymodeGemsText.text = "0";
        StartGiftAd.SetActive(false);

        Panel_TapToStart.SetActive(false);
        Panel_PlayMode.SetActive(true);

        myPlayerMotorScript.OnClickStart();
        CameraMotorScript.OnStartClick();
        myHaunterMotorScript.StartHaunter();

        PoolySp_RexSpawner.StartSpawnWithDelay(RexSpDelay);
        PoolySp_PowersSpawner.StartSpawnWithDelay(PowersSpDelay);

        Audio_Main.clip = RunClip;
        Audio_Main.PlayDelayed(DelayToMusic);

        // The resurrection price starts over each run; PlayerIsDead raises it before the first
        // offer.
        GemsResuPrice = 1;

        // The check is strictly greater, so with exactly 1000 coins the headstart button stays
        // hidden.
        if (EzDataManager.Instance.MyGlob_COINS > 1000)
        {
            Button_Headstart.SetActive(true);
        }
        else
        {
            Button_Headstart.SetActive(false);
        }  
    }


    /// <summary>
    /// Hides all four rigs so none shows behind the menu; OnInit enables the chosen one again on
    /// the way back.
    /// </summary>
    public void OnClickMenu()
    {
        Panel_TapToStart.SetActive(false);
        StartGiftAd.SetActive(false);

        Panel_Menu.SetActive(true);
        Panel_UpCurrency.SetActive(true);
        MenuBG.SetActive(true);

        MenuCoinsText.text = EzDataManager.Instance.MyGlob_COINS.ToString("#,##0");
        MenuGemsText.text = EzDataManager.Instance.MyGlob_GEMS.ToString("#,##0");
        MenuCenterText.text = "menu";
        MenuLevel = "Menu";

        Spine_PlayableGoat.SetActive(false);
        Spine_PlayableHuman.SetActive(false);
        Spine_PlayableBiker.SetActive(false);
        Spine_PlayableDino.SetActive(false);
    }

    /// <summary>
    /// Each sub-panel opener hides the top menu and marks MenuLevel "DeepMenu" so the cross button
    /// returns to the menu, not to tap-to-start.
    /// </summary>
    public void OnClickSurvivors()
    {
        Panel_Menu.SetActive(false);
        Panel_Players.SetActive(true);

        MenuLevel = "DeepMenu";
        MenuCenterText.text = "survivors";
    }

    /// <summary>
    /// If game services are not yet initialized, this only calls Init, so the player must tap again
    /// to see the board. Otherwise the saved best distance is cast to long and reported to
    /// "myLeader" with no callback, then that board opens.
    /// </summary>
    public void OnClickLeader()
    {
        if (EasyMobile.GameServices.IsInitialized())
        {
            GameServices.ReportScore((long)EzDataManager.Instance.MyGlob_SCORE_DISTANCE, "myLeader", null);
            GameServices.ShowLeaderboardUI("myLeader");
        }
        else
        {
            GameServices.Init();
        }
        
    }


    public void OnClickPowers()
    {
        Panel_Menu.SetActive(false);
        Panel_PowerUps.SetActive(true);

        MenuLevel = "DeepMenu";
        MenuCenterText.text = "power ups";
    }

    public void OnClickStore()
    {
        Panel_Menu.SetActive(false);
        Panel_Store.SetActive(true);

        MenuLevel = "DeepMenu";
        MenuCenterText.text = "store";
    }

    public void OnClickSettings()
    {
        Panel_Menu.SetActive(false);
        Panel_Settings.SetActive(true);

        MenuLevel = "DeepMenu";
        MenuCenterText.text = "settings";
    }





    /// <summary>
    /// Only Android and iOS open a link; on any other platform the tap does nothing.
    /// </summary>
    public void OnClickMG()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL(URLmyGamesAndroid);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL(URLmyGamesIos);
        }
    }


    /// <summary>
    /// Steps back one menu level. From the top menu it saves all data and rebuilds tap-to-start
    /// through OnInit. From a sub-panel it hides all four sub-panels and shows the menu again.
    /// </summary>
    public void OnCrossClick()
    {
        switch (MenuLevel)
        {
           
            case "Menu":
                EzDataManager.SaveAllToPlayerPrefs();
                OnInit();

                break;

            case "DeepMenu":

                Panel_Menu.SetActive(true);
                Panel_Players.SetActive(false);
                Panel_PowerUps.SetActive(false);
                Panel_Store.SetActive(false);
                Panel_Settings.SetActive(false);

                MenuCenterText.text = "menu";
                MenuLevel = "Menu";
                break;

            default:
                break;
        }
    }





    /// <summary>
    /// Setting Time.timeScale to 0 freezes scaled time, and the paused snapshot applies at once
    /// because the transition time is 0.
    /// </summary>
    public void OnClickPause()
    {
        Panel_Pause.SetActive(true);
        PausedSnapshot.TransitionTo(0);
        Time.timeScale = 0;
    }

    public void OnClickPauseContinue()
    {
        Time.timeScale = 1;
        NormalSnapshot.TransitionTo(0);
        Panel_Pause.SetActive(false);
    }

    /// <summary>
    /// timeScale and the normal snapshot are restored before ResetGame, so the next run does not
    /// start frozen or with paused audio.
    /// </summary>
    public void OnClickPauseRestart()
    {
        Time.timeScale = 1;
        NormalSnapshot.TransitionTo(0);
        Panel_Pause.SetActive(false);

        ResetType = "Restart";
        ResetGame();
    }

    public void OnClickPauseMainMenu()
    {
        Time.timeScale = 1;
        NormalSnapshot.TransitionTo(0);
        Panel_Pause.SetActive(false);

        ResetType = "MainMenu";
        ResetGame();
    }


    






    /// <summary>
    /// Stops both spawners and offers resurrection. The gem button is enabled only when the price
    /// is at most the saved gems, so a price of 3 with 2 gems disables it. The video button depends
    /// only on whether a rewarded video is loaded, the same in both branches.
    /// </summary>
    public void PlayerIsDead()
    {
        Panel_Resurrect.SetActive(true);

        PoolySp_RexSpawner.StopSpawn(true);
        PoolySp_PowersSpawner.StopSpawn(true);

        // After these two lines the price is one higher than before: 1 from OnClickStart becomes 2
        // on the first death.
        GemsResuPrice++;
        GemsResuPrice = GemsResuPrice++;
        GemsToResuText.text = GemsResuPrice.ToString();

        if (GemsResuPrice > EzDataManager.Instance.MyGlob_GEMS)
        {
            B_Resurrect.GetComponent<Button>().interactable = false;

            if (EzAds.Instance.RewardedVideoAdIsLoaded())
            {
                B_DeadVideo.GetComponent<Button>().interactable = true;
            }
            else
            {
                B_DeadVideo.GetComponent<Button>().interactable = false;
            }
        }
        else
        {
            B_Resurrect.GetComponent<Button>().interactable = true;

            if (EzAds.Instance.RewardedVideoAdIsLoaded())
            {
                B_DeadVideo.GetComponent<Button>().interactable = true;
            }
            else
            {
                B_DeadVideo.GetComponent<Button>().interactable = false;
            }
        }
        
    }


    /// <summary>
    /// In the Windows editor no ad is shown and AdCompleted is called directly; elsewhere a
    /// rewarded video is requested. adType is set to "Dead" before either path.
    /// </summary>
    public void OnClickResuVideo()
    {
        myAdsMotorScript.adType = "Dead";


        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            myAdsMotorScript.AdCompleted();
        }
        else
        {
            EzAds.Instance.RewardedVideoAdShow();
        }
    }


    /// <summary>
    /// Makes no gem check of its own. It relies on B_Resurrect being interactable only when
    /// PlayerIsDead found the price within the saved gems.
    /// </summary>
    public void OnClickResuGems()
    {
        EzDataManager.Instance.MyGlob_GEMS = EzDataManager.Instance.MyGlob_GEMS - GemsResuPrice;

        PlayerResurrected();
    }


    /// <summary>
    /// Ends the run without resurrection. It clears pooled objects, shows the final panel, adds the
    /// run's coins and distance to the saved totals, updates the best distance if it was beaten,
    /// saves, and then decides on the double-coins button and an interstitial.
    /// </summary>
    public void OnClickResuSkip()
    {
        CameraMotorScript.ResetCamera();
        Pooly.DespawnAllClones();

        Panel_PlayMode.SetActive(false);
        Panel_Resurrect.SetActive(false);

        FinalBG.SetActive(true);
        Final_Panel.SetActive(true);
        FinalDistanceText.text = myPlayerMotorScript.GameDistanceScore.ToString("#,##0");
        FinalCoinsText.text = myPlayerColliderScript.GameCoinScoreV2.ToString("#,##0");

        EzDataManager.Instance.MyGlob_COINS = EzDataManager.Instance.MyGlob_COINS + myPlayerColliderScript.GameCoinScoreV2;
        EzDataManager.Instance.MyGlob_TOTAL_DISTANCE = EzDataManager.Instance.MyGlob_TOTAL_DISTANCE + myPlayerMotorScript.GameDistanceScore;


        // The check is strictly greater, so tying the best neither changes it nor shows
        // NewBestText.
        if (myPlayerMotorScript.GameDistanceScore > EzDataManager.Instance.MyGlob_SCORE_DISTANCE)
        {
            EzDataManager.Instance.MyGlob_SCORE_DISTANCE = myPlayerMotorScript.GameDistanceScore;
            NewBestText.SetActive(true);


            // Saving happens before any interstitial is shown, in every branch.
            EzDataManager.SaveAllToPlayerPrefs();

            // The nested branches differ only in whether Button_DoubleCoins shows. The
            // interstitial rule is the same in each: nothing when CompraAdsRemoverBool is true,
            // otherwise ShowAd decides and flips.
            if (EzAds.Instance.RewardedVideoAdIsLoaded())
            {

                Button_DoubleCoins.SetActive(true);

                if (myStoreScript.CompraAdsRemoverBool==true)
                {
                    // No hacer nada
                }
                else if(ShowAd==true)
                {
                    ShowAd = false;
                    EzAds.Instance.InterstitialAdShow();
                }
                else
                {
                    ShowAd = true;
                }        
            }
            else
            {

                Button_DoubleCoins.SetActive(false);

                if (myStoreScript.CompraAdsRemoverBool == true)
                {
                    // No hacer nada
                }
                else if (ShowAd == true)
                {
                    ShowAd = false;
                    EzAds.Instance.InterstitialAdShow();
                }
                else
                {
                    ShowAd = true;
                }
            }
        }
        else
        {
            // Same save, double-coins and interstitial sequence as above, without the new-best
            // banner.
            NewBestText.SetActive(false);

            EzDataManager.SaveAllToPlayerPrefs();

            if (EzAds.Instance.RewardedVideoAdIsLoaded())
            {
                Button_DoubleCoins.SetActive(true);

                if (myStoreScript.CompraAdsRemoverBool == true)
                {
                    // No hacer nada
                }
                else if (ShowAd == true)
                {
                    ShowAd = false;
                    EzAds.Instance.InterstitialAdShow();
                }
                else
                {
                    ShowAd = true;
                }
            }
            else
            {

                Button_DoubleCoins.SetActive(false);

                if (myStoreScript.CompraAdsRemoverBool == true)
                {
                    // No hacer nada
                }
                else if (ShowAd == true)
                {
                    ShowAd = false;
                    EzAds.Instance.InterstitialAdShow();
                }
                else
                {
                    ShowAd = true;
                }
            }

        }
    }

    

    /// <summary>
    /// Despawns all pooled clones and shows the countdown; play resumes only when CountdownWait
    /// finishes.
    /// </summary>
    public void PlayerResurrected()
    {
        Pooly.DespawnAllClones();

        Panel_Resurrect.SetActive(false);
        Panel_CountDown.SetActive(true);

        StartCoroutine(CountdownWait());
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so this 3-second wait stalls while Time.timeScale is 0.
    /// </summary>
    public IEnumerator CountdownWait()
    {
        yield return new WaitForSeconds(3.0f);

        Panel_CountDown.SetActive(false);

        // The spawners restart with the Resu delays before the player, haunter, camera and
        // collider are told about the resurrection.
        PoolySp_RexSpawner.StartSpawnWithDelay(ResuRexSpDelay);
        PoolySp_PowersSpawner.StartSpawnWithDelay(ResuPowersSpDelay);

        myPlayerMotorScript.ResurrectPlayer();
        myHaunterMotorScript.GoatResurrected();
        CameraMotorScript.PlayerResurrect();
        myPlayerColliderScript.OnResurect();
    }


    /// <summary>
    /// Tears down a run in a fixed order: loading panel, despawn all clones, collider reset, stop
    /// spawners, then reset the haunter, camera, player and level generator, then hide the play and
    /// final UI. ResetType then chooses what comes next.
    /// </summary>
    public void ResetGame()
    {
        Panel_Loading.SetActive(true);
        Pooly.DespawnAllClones();
        myPlayerColliderScript.OnReset();

        PoolySp_RexSpawner.StopSpawn(true);
        PoolySp_PowersSpawner.StopSpawn(true);

        myHaunterMotorScript.ResetHaunter();
        CameraMotorScript.ResetCamera();
        myPlayerMotorScript.ResetPlayer();
        myLevelGenerator.ResetGenerator();


        Panel_PlayMode.SetActive(false);
        Final_Panel.SetActive(false);
        FinalBG.SetActive(false);


        switch (ResetType)
        {

            case "Restart":
                OnClickStart();

                break;

            case "MainMenu":
                // PlayDelayed(0f) starts the menu clip immediately, replacing RunClip before
                // OnInit calls Play again.
                Audio_Main.clip = MenuClip;
                Audio_Main.PlayDelayed(0f);

                OnInit();

                break;

            default:
                break;
        }
    }


    /// <summary>
    /// Both final-panel buttons hide the panel and reuse ResetGame, differing only in the ResetType
    /// they set.
    /// </summary>
    public void OnClickFinalHome()
    {
        Final_Panel.SetActive(false);

        ResetType = "MainMenu";
        ResetGame();
    }

    public void OnClickFinalRestart()
    {
        Final_Panel.SetActive(false);

        ResetType = "Restart";
        ResetGame();
    }

    /// <summary>
    /// Same pattern as OnClickResuVideo with adType "DoubleCoins": the Windows editor calls
    /// AdCompleted directly, and other platforms show a rewarded video.
    /// </summary>
    public void OnClickFinalDoubleCoins()
    {
        myAdsMotorScript.adType = "DoubleCoins";

        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            myAdsMotorScript.AdCompleted();
        }
        else
        {
            EzAds.Instance.RewardedVideoAdShow();
        }
    }




    public void OnClickExit()
    {
        Exit_Panel.SetActive(true);
    }
    public void OnClickExitYes()
    {
        Application.Quit();
    }
    public void OnClickExitNo()
    {
        Exit_Panel.SetActive(false);
    }


    /// <summary>
    /// Unity calls this on quit, so changes not yet saved by the menu or the end of a run still
    /// reach PlayerPrefs.
    /// </summary>
    public void OnApplicationQuit()
    {
        EzDataManager.SaveAllToPlayerPrefs();
    }





    /// <summary>
    /// Each social button opens its configured URL field as it stands.
    /// </summary>
    public void OnClickYoutube()
    {
        Application.OpenURL(Url_youtube);
    }
    public void OnClickFacebook()
    {
        Application.OpenURL(Url_facebook);
    }
    public void OnClickInstagram()
    {
        Application.OpenURL(Url_instagram);
    }
    public void OnClickTwitter()
    {
        Application.OpenURL(Url_twitter);
    }
    public void OnClickPinterest()
    {
        Application.OpenURL(Url_pinterest);
    }
    public void OnClickLinkedin()
    {
        Application.OpenURL(Url_linkedin);
    }


}
