// Stand-in for the Unity engine's scene manager (UnityEngine.SceneManagement): the scene that the
// start registered under the name is built a frame later.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.RequestLoad(sceneName);
    }
}
