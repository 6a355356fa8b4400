// A plain stand-in for Unity's scene manager and UI, and for TextMeshPro.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // each scene's builder, from the host
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        public static void LoadScene(string sceneName)
        {
            GameObject.scene.ToList().ForEach(Object.Destroy);
            Engine.invokes.Clear();
            Input.axes.Clear();
            scenes[sceneName]();
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Component
    {
        public Color color = Color.white;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.UI.Graphic
    {
        public string text;
    }
}
