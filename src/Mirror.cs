/*
 * Moves the main camera to the mirror scene when clicked.
 */
using UnityEngine;

public class Mirror : MonoBehaviour
{
    public void Mirror_Click()
    {
        CameraScenes.CameraSceneMirror(CameraScenes.mainCamera);
    }
}
