/*
 * Attaches an ApplyStyle component to each UI control that is active in the scene and lacks one,
 * once, when this component wakes. CheckForNewObjects scans nine control types in turn and passes
 * each match to AddApplyStyle with a fixed category number for that type. AddApplyStyle reads the
 * shared UniStyle.ActiveStyle to choose the style index. Images, texts and scroll views are also
 * filtered by GameObject name.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoApplyAdd : MonoBehaviour
{
    void Awake()
    {
        // Runs from Awake, so FindObjectsOfType only sees objects that are active at that moment;
        // inactive objects and objects created later get no ApplyStyle.
        CheckForNewObjects();
    }

    void CheckForNewObjects()
    {
        // Each block checks for an existing ApplyStyle on the GameObject, so block order decides
        // the category: a Button's own Image shares its GameObject and is skipped later as already
        // styled.
        Button[] buttons = FindObjectsOfType<Button>();
        foreach(Button b in buttons)
        {
            if(null == b.GetComponent<ApplyStyle>())
            {
                AddApplyStyle(b, 2);
            }
        }

        Toggle[] toggles = FindObjectsOfType<Toggle>();
        foreach(Toggle tg in toggles)
        {
            if (null == tg.GetComponent<ApplyStyle>())
            {
                AddApplyStyle(tg, 3);
            }
        }

        Image[] images = FindObjectsOfType<Image>();
        foreach(Image img in images)
        {
            if (null == img.GetComponent<ApplyStyle>())
            {
                // The name match is case-sensitive and partial, so "Panel (1)" qualifies and
                // "Background" does not.
                if(img.name.Contains("Image") || img.name.Contains("Panel"))
                {
                    AddApplyStyle(img, 1);
                }
            }
        }

        Text[] texts = FindObjectsOfType<Text>();
        foreach(Text txt in texts)
        {
            // Skips a Text whose direct parent holds a Button, so button labels are not styled as
            // separate text.
            if (null == txt.GetComponent<ApplyStyle>() && txt.name.Contains("Text") && null == txt.transform.parent.GetComponent<Button>())
            {
                AddApplyStyle(txt, 0);
            }
        }

        InputField[] InputFields = FindObjectsOfType<InputField>();
        foreach(InputField ipt in InputFields)
        {
            if (null == ipt.GetComponent<ApplyStyle>())
            {
                AddApplyStyle(ipt, 4);
            }
        }

        Slider[] sliders = FindObjectsOfType<Slider>();
        foreach(Slider sld in sliders)
        {
            if (null == sld.GetComponent<ApplyStyle>())
            {
                AddApplyStyle(sld, 5);
            }
        }

        ScrollRect[] scrollViews = FindObjectsOfType<ScrollRect>();
        foreach(ScrollRect sr in scrollViews)
        {
            // Only ScrollRects whose name contains "Scroll View" are styled.
            if (null == sr.GetComponent<ApplyStyle>() && sr.name.Contains("Scroll View"))
            {
                AddApplyStyle(sr, 6);
            }
        }

        Scrollbar[] scrollbars = FindObjectsOfType<Scrollbar>();
        foreach (Scrollbar sr in scrollbars)
        {
            if (null == sr.GetComponent<ApplyStyle>())
            {
                AddApplyStyle(sr, 7);
            }
        }

        Dropdown[] dropdowns = FindObjectsOfType<Dropdown>();
        foreach (Dropdown dd in dropdowns)
        {
            if (null == dd.GetComponent<ApplyStyle>())
            {
                AddApplyStyle(dd, 8);
            }
        }
    }

    void AddApplyStyle(MonoBehaviour applyTo, int category)
    {
        ApplyStyle aS = applyTo.gameObject.AddComponent<ApplyStyle>();
        // The index is set before ChangeCategory runs: an active selectedAutoStyle of 1 gives
        // index 0.
        aS.selectedStyleIndex = UniStyle.ActiveStyle.selectedAutoStyle - 1;
        aS.ChangeCategory(category);
    }
}
