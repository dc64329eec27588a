/*
 * Once, at Awake, keeps a UI RectTransform inside the device safe area. It converts the safe area
 * to 0–1 screen units and clamps the existing anchors into that range.
 */
using UnityEngine;

public class SafeAreaBounds : MonoBehaviour
{

    private RectTransform target;

    private void Awake()
    {
        target = GetComponent<RectTransform>();
        ApplySafeArea();
    }

    private void ApplySafeArea()
    {
        Rect safeArea = Screen.safeArea;

        Vector2 anchorMin = safeArea.position;
        Vector2 anchorMax = safeArea.position + safeArea.size;

        // For example, a safe area at (0,100) of size 1080×2140 on a 1080×2340 screen gives
        // anchorMin (0, 0.043) and anchorMax (1, 0.957).
        anchorMin.x /= Screen.width;
        anchorMin.y /= Screen.height;
        anchorMax.x /= Screen.width;
        anchorMax.y /= Screen.height;

        target.anchorMin = new Vector2(Mathf.Clamp(target.anchorMin.x, anchorMin.x, anchorMax.x), Mathf.Clamp(target.anchorMin.y, anchorMin.y, anchorMax.y));
        target.anchorMax = new Vector2(Mathf.Clamp(target.anchorMax.x, anchorMin.x, anchorMax.x), Mathf.Clamp(target.anchorMax.y, anchorMin.y, anchorMax.y));
    }
}
