/*
 * Sets the CanvasScaler width/height match from the screen aspect ratio ScreenSize reports. A
 * value of 0 matches width and 1 matches height. The ratio must equal a listed pair of integers
 * exactly. For example, 9:16 gives 0.7, and any unlisted ratio also falls back to 0.7. Taller
 * ratios get lower values, leaning towards width.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainCanvasSetting : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Debug.Log(ScreenSize.aspectX);
        Debug.Log(ScreenSize.aspectY);

        if (ScreenSize.aspectX == 9 && ScreenSize.aspectY == 19)
        {
            gameObject.GetComponent<CanvasScaler>().matchWidthOrHeight = 0.58f;
        }
        else if (ScreenSize.aspectX == 9 && ScreenSize.aspectY == 18)
        {
            gameObject.GetComponent<CanvasScaler>().matchWidthOrHeight = 0.63f;
        }
        else if (ScreenSize.aspectX == 9 && ScreenSize.aspectY == 16)
        {
            gameObject.GetComponent<CanvasScaler>().matchWidthOrHeight = 0.7f;
        }
        else if (ScreenSize.aspectX == 10 && ScreenSize.aspectY == 16)
        {
            gameObject.GetComponent<CanvasScaler>().matchWidthOrHeight = 0.8f;
        }
        else if (ScreenSize.aspectX == 2 && ScreenSize.aspectY == 3)
        {
            gameObject.GetComponent<CanvasScaler>().matchWidthOrHeight = 0.89f;
        }
        else if (ScreenSize.aspectX == 3 && ScreenSize.aspectY == 4)
        {
            gameObject.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
        }
        else if (ScreenSize.aspectX == 4 && ScreenSize.aspectY == 5)
        {
            gameObject.GetComponent<CanvasScaler>().matchWidthOrHeight = 1f;
        }
        else
        {
            gameObject.GetComponent<CanvasScaler>().matchWidthOrHeight = 0.7f;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
