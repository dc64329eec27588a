// Stand-in for the third-party UI style asset that AutoApplyAdd and AutoStyleAdd call: the style
// components hold what the scripts give them, and no style is drawn.
using UnityEngine;
using UnityEngine.UI;

public class UniStyle
{
    public static UniStyle ActiveStyle = new UniStyle();

    // The first style is the one applied automatically.
    public int selectedAutoStyle = 1;
}

public class ApplyStyle : MonoBehaviour
{
    public int selectedStyleIndex;
    public int category;

    public void ChangeCategory(int category)
    {
        this.category = category;
    }
}

public class ButtonStyle : MonoBehaviour
{
    public Image buttonImage;
    public Text buttonText;
}

public class ToggleStyle : MonoBehaviour
{
    public Image backgroundImage, checkmarkImage;
    public Text labelText;
}

public class ImageStyle : MonoBehaviour
{
}

public class TextStyle : MonoBehaviour
{
}

public class InputFieldStyle : MonoBehaviour
{
    public Text placeholderText, textfieldText;
    public Image backgroundImage;
}

public class SliderStyle : MonoBehaviour
{
    public Image backgroundImage, fillImage, handleImage;
}

public class ScrollViewStyle : MonoBehaviour
{
    public Image backgroundImage, viewportImage;
}

public class ScrollbarStyle : MonoBehaviour
{
    public Image backgroundImage, handleImage;
}

public class DropdownStyle : MonoBehaviour
{
    public Image backgroundImage, arrowImage, itemBackgroundImage, itemCheckmarkImage;
    public Text captionText, itemText;
}
