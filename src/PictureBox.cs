/*
 * Tapping the picture box always zooms the camera to its view.
 */
using UnityEngine;

public class PictureBox : MonoBehaviour
{
    public void PictureBox_Click()
    {
        CameraScenes.CameraScenePictureBox(CameraScenes.mainCamera);
    }
}
