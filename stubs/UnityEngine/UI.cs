// A stand-in for the Unity engine, which is not rebuilt here: the UI parts and scene loading the scripts use.
namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float value, maxValue = 1;
    }

    public class Text : Component
    {
        public string text = "";
        public Color color = new Color(1, 1, 1);
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        // Happens at the end of the frame.
        public static void LoadScene(string sceneName) => Host.sceneToLoad = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Host.sceneName };
    }
}
