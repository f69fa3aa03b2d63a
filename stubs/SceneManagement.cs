// Stand-in for UnityEngine.SceneManagement: loading a scene records its name and loads nothing.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene activeScene;

        public static void LoadScene(string sceneName)
        {
            activeScene = new Scene { name = sceneName };
        }

        public static Scene GetActiveScene() => activeScene;
    }
}
