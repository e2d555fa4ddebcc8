// Stand-in for Unity's UI (Unity is not on these machines): the host does the taps and typing.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }

    /// <summary>A tap reaches it only while it is enabled, interactable and active in the hierarchy.</summary>
    public class Button : Behaviour
    {
        public bool interactable = true;
        public Image image => GetComponent<Image>();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene asked for, which the host loads after the frame.</summary>
        public static string pedida { get; set; }
        public static void LoadScene(string escena) { pedida = escena; }
    }
}
