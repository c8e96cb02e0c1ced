using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadingManager : MonoBehaviour
{
	
	/// <summary>
	/// Makes Update start the load only once, on the first frame.
	/// </summary>
	private bool loadScene = false;
	
	public string LoadingSceneName; //Напишите в этом поле название следующей сцены которую нужно загрузить
	public Text loadingText;		//Слот для текстового поля "Загрузка"

	public Slider sliderBar;
    public Text gameVersion;
    public string GV;

    void Start()
	{
		// The bar stays hidden until loading begins.
		sliderBar.gameObject.SetActive(false);
        GV = Application.version.ToString();
    }

	
	void Update()
	{
		if (loadScene)
			return;

			loadScene = true;
			sliderBar.gameObject.SetActive(true);
			loadingText.text = "Loading..."; //текст отображаемый на экране загрузки.
            gameVersion.text = GV;

            StartCoroutine(LoadNewScene(LoadingSceneName)); //Загрузка сцены в фоновом режиме	
	}


	private IEnumerator LoadNewScene (string sceneName)
	{                  

		AsyncOperation async = SceneManager.LoadSceneAsync(sceneName);
		while (!async.isDone) 
		{
			// Unity stops async progress at 0.9 until the scene activates, so dividing by 0.9
			// fills the bar fully. For example, 0.45 shows as 0.5.
			float progress = Mathf.Clamp01(async.progress / 0.9f); // перерасчитываем прогресс и записываем в новую переменную
			sliderBar.value = progress; // Заполняем слайдер
			yield return null;
		}
	}
}
