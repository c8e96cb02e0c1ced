/*
 * Prepares shared game data at startup and then loads the next scene after a delay. Start first
 * loads EzDataManager from PlayerPrefs and shows the app version. If IsDataPassed is already true,
 * Start skips straight to the delay. Otherwise it copies coins, gems, the chosen player and power,
 * unlock flags and power levels from ObscuredPrefs into EzDataManager, sets the flag and saves.
 * Both paths then run Wait, which starts LoadScene after WaitTime seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Ez.DataManager;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class PassDataScript : MonoBehaviour {

    public Text GameVersionText;
    /// <summary>
    /// Name of the scene loaded once the delay ends; it is empty by default.
    /// </summary>
    public string SceneName = string.Empty;
    /// <summary>
    /// Handle of the running load; it is null until LoadScene starts.
    /// </summary>
    public AsyncOperation AsyncLoad;
    /// <summary>
    /// Delay in seconds before loading begins; it applies on both paths through Start.
    /// </summary>
    public float WaitTime;

    private void Start() {
        // Loading comes first so that the IsDataPassed check below reads the loaded data.
        EzDataManager.LoadAllFromPlayerPrefs();
        GameVersionText.text = Application.version;

        // Once the data has been marked as passed, the ObscuredPrefs copy is skipped and only the
        // delayed load runs.
        if (EzDataManager.Instance.IsDataPassed) {
            StartCoroutine(Wait());
            return;
        }

        EzDataManager.Instance.MyGlob_COINS = ObscuredPrefs.GetInt("Key_Coins_I_Own");
        EzDataManager.Instance.MyGlob_GEMS = ObscuredPrefs.GetInt("Key_Lifes_I_Own");
        EzDataManager.Instance.MyGlob_MY_PLAYER_IS = ObscuredPrefs.GetString("Key_JuegoCon");
        EzDataManager.Instance.MyGlob_MY_POWER_IS = ObscuredPrefs.GetString("Key_Con_Que_Power_Juego");
        // The character flags below are bools and the power entries are int levels, each copied
        // from its own key.
        EzDataManager.Instance.MyGlob_GOAT_JUNIOR = ObscuredPrefs.GetBool("Key_Junior");
        EzDataManager.Instance.MyGlob_GOAT_BEETAL = ObscuredPrefs.GetBool("Key_Beetal");
        EzDataManager.Instance.MyGlob_GOAT_CLIMBER = ObscuredPrefs.GetBool("Key_Climber");
        EzDataManager.Instance.MyGlob_GOAT_BUBBA = ObscuredPrefs.GetBool("Key_Bubba");
        EzDataManager.Instance.MyGlob_GOAT_LILI = ObscuredPrefs.GetBool("Key_Lili");
        EzDataManager.Instance.MyGlob_GOAT_SHADOW = ObscuredPrefs.GetBool("Key_Shadow");
        EzDataManager.Instance.MyGlob_GOAT_PRINCE = ObscuredPrefs.GetBool("Key_Prince");
        EzDataManager.Instance.MyGlob_GOAT_TANK = ObscuredPrefs.GetBool("Key_Tank");
        EzDataManager.Instance.MyGlob_HUMAN_ALAN = ObscuredPrefs.GetBool("Key_Alan");
        EzDataManager.Instance.MyGlob_HUMAN_ELLIE = ObscuredPrefs.GetBool("Key_Ellie");
        EzDataManager.Instance.MyGlob_HUMAN_IAN = ObscuredPrefs.GetBool("Key_Ian");
        EzDataManager.Instance.MyGlob_HUMAN_SARAH = ObscuredPrefs.GetBool("Key_Sarah");
        EzDataManager.Instance.MyGlob_HUMAN_ALAN3 = ObscuredPrefs.GetBool("Key_AlanIII");
        EzDataManager.Instance.MyGlob_HUMAN_BILLY = ObscuredPrefs.GetBool("Key_Billy");
        EzDataManager.Instance.MyGlob_HUMAN_OWEN = ObscuredPrefs.GetBool("Key_Owen");
        EzDataManager.Instance.MyGlob_HUMAN_CLAIRE = ObscuredPrefs.GetBool("Key_Claire");
        EzDataManager.Instance.MyGlob_HUMAN_DENNIS = ObscuredPrefs.GetBool("Key_Dennis");
        EzDataManager.Instance.MyGlob_DINO_COMPI = ObscuredPrefs.GetBool("Key_Compi");
        EzDataManager.Instance.MyGlob_DINO_GALLI = ObscuredPrefs.GetBool("Key_Galli");
        EzDataManager.Instance.MyGlob_DINO_OVI = ObscuredPrefs.GetBool("Key_Ovi");
        EzDataManager.Instance.MyGlob_DINO_DILO = ObscuredPrefs.GetBool("Key_Dilo");
        EzDataManager.Instance.MyGlob_DINO_PACHY = ObscuredPrefs.GetBool("Key_Pachy");
        EzDataManager.Instance.MyGlob_DINO_VELO = ObscuredPrefs.GetBool("Key_Velo");
        EzDataManager.Instance.MyGlob_DINO_VELO3 = ObscuredPrefs.GetBool("Key_Velo3");
        EzDataManager.Instance.MyGlob_POWER_HEADSTART = ObscuredPrefs.GetInt("Key_Headstart_Lev");
        EzDataManager.Instance.MyGlob_POWER_SHIELD = ObscuredPrefs.GetInt("Key_Shield_Lev");
        EzDataManager.Instance.MyGlob_POWER_BOOST = ObscuredPrefs.GetInt("Key_Boost_Lev");
        EzDataManager.Instance.MyGlob_POWER_COINMAGNET = ObscuredPrefs.GetInt("Key_Magnet_Lev");
        // The flag is raised just before saving; the copy above runs only while IsDataPassed reads
        // false.
        EzDataManager.Instance.IsDataPassed = true;
        EzDataManager.SaveAllToPlayerPrefs();

        StartCoroutine(Wait());
    }

    public IEnumerator Wait() {
        // WaitForSeconds counts scaled game time.
        yield return new WaitForSeconds(WaitTime);
        StartCoroutine(LoadScene());
    }

    /// <summary>
    /// Starts an asynchronous load of SceneName and checks isDone once per frame until the load
    /// finishes.
    /// </summary>
    public IEnumerator LoadScene() {
        AsyncLoad = SceneManager.LoadSceneAsync(SceneName);
        while (!AsyncLoad.isDone) {
            yield return null;
        }
    }
}
