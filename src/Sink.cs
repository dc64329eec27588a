/*
 * Handles the sink: a tap from elsewhere zooms to it, and a tap in the sink view with the vase
 * focused and not yet filled asks to fill it. OK sets VaseWaterClear, stops the vase's
 * GameObjectRotator, closes the dialog and plays the water sound.
 */
using UnityEngine;

public class Sink : MonoBehaviour
{
    public void Sink_Click()
    {
        if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneSink)
        {
            // Once VaseWaterClear is set, this dialog is not shown again.
            if(ItemControl.FocusItemName == ItemControl.ItemName_r.Vase && DataSaveLoad.VaseWaterClear == false)
            {
                ItemControl.VaseWaterDialog.SetActive(true);
            }
        }
        else
        {
            CameraScenes.CameraSceneSink(CameraScenes.mainCamera);
        }
    }

    public void OKButton_Click()
    {
        DataSaveLoad.VaseWaterClear = true;
        ItemControl.ObjectVase.gameObject.GetComponent<GameObjectRotator>().enabled = false;
        ItemControl.VaseWaterDialog.SetActive(false);
        AudioControl.audioSource.clip = AudioControl.VaseWaterSE;
        AudioControl.audioSource.Play();
    }
    public void CancelButton_Click()
    {
        ItemControl.VaseWaterDialog.SetActive(false);
    }
}
