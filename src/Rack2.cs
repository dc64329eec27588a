/*
 * Tapping the second rack always zooms the camera to its view.
 */
using UnityEngine;

public class Rack2 : MonoBehaviour
{
    public void Rack2_Click()
    {
        CameraScenes.CameraSceneRack2(CameraScenes.mainCamera);
    }
}
