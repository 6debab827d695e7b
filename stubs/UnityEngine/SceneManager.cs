// Stand-in for the Unity engine: SceneManager.LoadScene hands the scene's name to whoever builds
// scenes (EngineLoop.sceneBuilder); the old scene goes and the new one is built at the end of the
// frame, as in Unity.
namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
        public static void LoadScene(string sceneName) { EngineLoop.RequestScene(sceneName); }
    }
}
