// Stand-in for the Unity engine's UI components (UnityEngine.UI): the values the scripts set and
// read back, nothing drawn.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Text : MonoBehaviour
    {
        public string text;
        public int fontSize = 14;
    }

    public class Outline : MonoBehaviour
    {
        /// <summary>
        /// Both start at zero in this stub, where Unity starts at half-alpha black and (1, -1).
        /// </summary>
        public Color effectColor;
        public Vector2 effectDistance;
    }

    public class CanvasScaler : MonoBehaviour
    {
        public float matchWidthOrHeight;
    }

    public class Button : MonoBehaviour
    {
    }

    public class Toggle : MonoBehaviour
    {
    }

    public class InputField : MonoBehaviour
    {
    }

    public class Slider : MonoBehaviour
    {
    }

    public class ScrollRect : MonoBehaviour
    {
    }

    public class Scrollbar : MonoBehaviour
    {
    }

    public class Dropdown : MonoBehaviour
    {
        public RectTransform template;
    }
}
