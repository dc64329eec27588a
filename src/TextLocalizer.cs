/*
 * At Start, on any system language other than Japanese, replaces the Text component's content with
 * englishText. Under Japanese the text set on the component stays.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextLocalizer : MonoBehaviour
{
    [Multiline]
    public string englishText;  // 英語（日本語以外のとき）
    public int englishFontSize; // 英語フォントサイズ

    void Start()
    {
        Text text = GetComponent<Text>();

        if (Application.systemLanguage != SystemLanguage.Japanese)
        {
            text.text = englishText;

            // A size of 0 keeps the component's own font size.
            if(englishFontSize != 0)
            {
                text.fontSize = englishFontSize;
            }
        }
    }
}
