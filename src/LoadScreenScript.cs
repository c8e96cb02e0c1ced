/*
 * Shows the app version, waits one second, and then loads SceneName asynchronously, mirroring the
 * load's progress on a slider and a percentage text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadScreenScript : MonoBehaviour
{
    public Text AppVersionTextGO;

    public Text ProgressTextGO;
    public Slider SliderGO;

    public AsyncOperation AsyncLoad;

    public string SceneName = string.Empty;

    void Awake()
    {
        AppVersionTextGO.text = Application.version;
        // Awake starts the chain; Wait then starts LoadScene.
        StartCoroutine(Wait());
    }

    /// <summary>
    /// Progress is read each frame until the load is done, so the slider and text follow it.
    /// </summary>
    public IEnumerator LoadScene()
    {
        AsyncLoad = SceneManager.LoadSceneAsync(SceneName);
        while (!AsyncLoad.isDone)
        {
            SliderGO.value = AsyncLoad.progress;
            // Progress runs from 0 to 1, so 0.5 shows as "50 %".
            ProgressTextGO.text = (AsyncLoad.progress * 100f).ToString() + " %";
            // Yielding null resumes the loop on the next frame.
            yield return null;
        }
    }
    
    public IEnumerator Wait()
    {
        // Loading starts only after this delay, so the version text is visible for at least one
        // second.
        yield return new WaitForSeconds(1f);
        StartCoroutine(LoadScene());
    }
}
