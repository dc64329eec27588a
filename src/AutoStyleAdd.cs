/*
 * Gives each UI control active in the scene at Awake a style component for its type, unless it
 * already has one, and wires that component's image and text fields to the control's parts. Most
 * parts are chosen by position in GetComponentsInChildren, which lists the object itself first and
 * then its active children depth first, so the wiring depends on each control's child order.
 * Images and texts are filtered by name. The dropdown's template is briefly activated so its
 * hidden item parts can be found.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoStyleAdd : MonoBehaviour
{
    void Awake()
    {
        CheckForNewObjects();
    }

    void CheckForNewObjects()
    {
        Button[] buttons = FindObjectsOfType<Button>();
        foreach(Button b in buttons)
        {
            if(null == b.GetComponent<ButtonStyle>())
            {
                ButtonStyle buttonStyle = b.gameObject.AddComponent<ButtonStyle>();
                // If the button itself has an Image, that one is returned before any child's.
                buttonStyle.buttonImage = b.GetComponentInChildren<Image>();

                // Text is optional; a button with no Text leaves buttonText unset.
                if(null != b.GetComponentInChildren<Text>())
                {
                    buttonStyle.buttonText = b.GetComponentInChildren<Text>();
                }
            }
        }

        Toggle[] toggles = FindObjectsOfType<Toggle>();
        foreach(Toggle tg in toggles)
        {
            if (null == tg.GetComponent<ToggleStyle>())
            {
                ToggleStyle toggleStyle = tg.gameObject.AddComponent<ToggleStyle>();
                // Requires at least two active Images in the toggle's hierarchy: the first found
                // becomes the background and the second the checkmark.
                toggleStyle.backgroundImage = tg.GetComponentsInChildren<Image>()[0];
                toggleStyle.checkmarkImage = tg.GetComponentsInChildren<Image>()[1];

                if (null != tg.GetComponentInChildren<Text>())
                {
                    toggleStyle.labelText = tg.GetComponentInChildren<Text>();
                }
            }
        }

        Image[] images = FindObjectsOfType<Image>();
        foreach(Image img in images)
        {
            // Only images whose name contains "Image" get an ImageStyle; no fields are set on it
            // here.
            if (null == img.GetComponent<ImageStyle>() && img.name.Contains("Image"))
            {
                ImageStyle imgStyle = img.gameObject.AddComponent<ImageStyle>();
            }
        }

        Text[] texts = FindObjectsOfType<Text>();
        foreach(Text txt in texts)
        {
            // Texts under a Button parent are skipped, so button labels keep only the ButtonStyle
            // wiring.
            if (null == txt.GetComponent<TextStyle>() && txt.name.Contains("Text") && null == txt.transform.parent.GetComponent<Button>())
            {
                TextStyle txtStyle = txt.gameObject.AddComponent<TextStyle>();
            }
        }

        InputField[] InputFields = FindObjectsOfType<InputField>();
        foreach(InputField ipt in InputFields)
        {
            if (null == ipt.GetComponent<InputFieldStyle>())
            {
                InputFieldStyle iptStyle = ipt.gameObject.AddComponent<InputFieldStyle>();
                // Texts are taken in hierarchy order, so the placeholder child must come before
                // the text child.
                iptStyle.placeholderText = ipt.GetComponentsInChildren<Text>()[0];
                iptStyle.textfieldText = ipt.GetComponentsInChildren<Text>()[1];
                iptStyle.backgroundImage = ipt.GetComponent<Image>();
            }
        }

        Slider[] sliders = FindObjectsOfType<Slider>();
        foreach(Slider sld in sliders)
        {
            if (null == sld.GetComponent<SliderStyle>())
            {
                SliderStyle sldrStyle = sld.gameObject.AddComponent<SliderStyle>();
                // Needs three active Images, taken in order as background, fill and handle.
                sldrStyle.backgroundImage = sld.GetComponentsInChildren<Image>()[0];
                sldrStyle.fillImage = sld.GetComponentsInChildren<Image>()[1];
                sldrStyle.handleImage = sld.GetComponentsInChildren<Image>()[2];
            }
        }

        ScrollRect[] scrollViews = FindObjectsOfType<ScrollRect>();
        foreach(ScrollRect sr in scrollViews)
        {
            if (null == sr.GetComponent<ScrollViewStyle>())
            {
                ScrollViewStyle svStyle = sr.gameObject.AddComponent<ScrollViewStyle>();
                svStyle.backgroundImage = sr.GetComponent<Image>();
                // Index 0 is the ScrollRect's own Image, already used as background, so index 1 is
                // the first Image below it.
                svStyle.viewportImage = sr.GetComponentsInChildren<Image>()[1];
            }
        }

        Scrollbar[] scrollbars = FindObjectsOfType<Scrollbar>();
        foreach (Scrollbar sr in scrollbars)
        {
            if (null == sr.GetComponent<ScrollbarStyle>())
            {
                ScrollbarStyle sbStyle = sr.gameObject.AddComponent<ScrollbarStyle>();
                sbStyle.backgroundImage = sr.GetComponent<Image>();
                // Same layout rule as the scroll view: index 0 is the scrollbar's own Image and
                // index 1 is the handle.
                sbStyle.handleImage = sr.GetComponentsInChildren<Image>()[1];
            }
        }

        Dropdown[] dropdowns = FindObjectsOfType<Dropdown>();
        foreach (Dropdown dd in dropdowns)
        {
            if (null == dd.GetComponent<DropdownStyle>())
            {
                DropdownStyle ddStyle = dd.gameObject.AddComponent<DropdownStyle>();
                ddStyle.backgroundImage = dd.GetComponent<Image>();
                ddStyle.arrowImage = dd.GetComponentsInChildren<Image>()[1];

                // GetComponentsInChildren skips inactive objects by default, so the template is
                // switched on so that its item Images can be counted at indices 4 and 5.
                dd.template.gameObject.SetActive(true);

                ddStyle.itemBackgroundImage = dd.GetComponentsInChildren<Image>()[4];
                ddStyle.itemCheckmarkImage = dd.GetComponentsInChildren<Image>()[5];

                if(null != ddStyle.GetComponentInChildren<Text>())
                {
                    // ddStyle shares the dropdown's GameObject, so this searches the dropdown
                    // hierarchy while the template is still active: the first Text becomes the
                    // caption and the second the item text.
                    ddStyle.captionText = ddStyle.GetComponentsInChildren<Text>()[0];
                    ddStyle.itemText = ddStyle.GetComponentsInChildren<Text>()[1];
                }

                // Restores the template to inactive after the lookups above.
                dd.template.gameObject.SetActive(false);
            }
        }
    }
}
