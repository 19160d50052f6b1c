// Stand-in for the Unity engine's scene loading: the player builds the asked scene at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        internal static string pending;

        public static void LoadScene(string sceneName) { pending = sceneName; }

        public static void LoadScene(string sceneName, LoadSceneMode mode) { pending = sceneName; }

        public static void LoadSceneAsync(string sceneName, LoadSceneMode mode) { pending = sceneName; }
    }
}
