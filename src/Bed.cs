/*
 * Tapping the bed always zooms the camera to its view.
 */
using UnityEngine;

public class Bed : MonoBehaviour
{
    public void Bed_Click()
    {
        CameraScenes.CameraSceneBed(CameraScenes.mainCamera);
    }
}
