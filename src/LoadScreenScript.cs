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
        StartCoroutine(Wait());
    }

    /// <summary>
    /// Progress is read once, straight after the load starts, so the slider and text are not
    /// updated inside the loop.
    /// </summary>
    public IEnumerator LoadScene()
    {
        AsyncLoad = SceneManager.LoadSceneAsync(SceneName);
        SliderGO.value = AsyncLoad.progress;
        ProgressTextGO.text = (AsyncLoad.progress * 100f).ToString() + " %";
        while (!AsyncLoad.isDone)
        {
            yield return null;
        }
    }
    
    public IEnumerator Wait()
    {
        // One-second pause before loading, so the version text shows for a moment.
        yield return new WaitForSeconds(1f);
        StartCoroutine(LoadScene());
    }
}
