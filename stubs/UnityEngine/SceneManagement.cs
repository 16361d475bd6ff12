// Stand-in of the Unity engine: UnityEngine.SceneManagement. The host builds each scene that is loaded.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string activeSceneName = "";
        internal static string pendingScene;

        public static Scene GetActiveScene() { return new Scene { name = activeSceneName }; }

        /// <summary>As Unity: the scene is loaded at the end of this frame.</summary>
        public static void LoadScene(string sceneName) { pendingScene = sceneName; }

        public static void LoadScene(string sceneName, LoadSceneMode mode) { LoadScene(sceneName); }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            pendingScene = sceneName;
            var op = new AsyncOperation();
            Engine.AddPendingLoad(op);
            return op;
        }

        internal static void Reset()
        {
            activeSceneName = "";
            pendingScene = null;
        }
    }
}
