// Stand-in for the Unity engine: UI images and scene loading.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = new(1, 1, 1, 1);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // No scene files are loaded here: the host reads which scene was asked for.
        public static string loadedScene { get; internal set; }
        public static void LoadScene(string sceneName) => loadedScene = sceneName;
    }
}
