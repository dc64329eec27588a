/*
 * Click handlers that move the main camera to the table or calculator scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainTable : MonoBehaviour
{


    public void MainTable_Click()
    {
        CameraScenes.CameraSceneMainTable(CameraScenes.mainCamera);
    }

    public void Calculator_Click()
    {
        CameraScenes.CameraSceneCalculator(CameraScenes.mainCamera);
    }
}
