/*
 * Tapping zooms to the sharp view unless the camera already shows it.
 */
using UnityEngine;

public class Sharp : MonoBehaviour
{
    public void Sharp_Click()
    {
        if (CameraScenes.SceneStatus != CameraScenes.SceneStatus_r.SceneSharp)
        {
            CameraScenes.CameraSceneSharp(CameraScenes.mainCamera);
        }
    }
}
