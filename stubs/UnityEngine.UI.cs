// Stand-in for Unity's UI (UnityEngine.UI): a Text shows its text, an Image its sprite.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}
