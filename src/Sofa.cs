/*
 * Tapping the sofa always zooms the camera to its view.
 */
using UnityEngine;

public class Sofa : MonoBehaviour
{
    public void Sofa_Click()
    {
        CameraScenes.CameraSceneSofa(CameraScenes.mainCamera);
    }
}
