/*
 * Click handlers for the light switch as a pickup, as a place to fit it, and as a room light
 * toggle once fitted. LightSwitch_Click first moves the camera to the switch scene; once there, it
 * opens the fit dialog only if the switch is not yet fitted and the focused slot holds the switch,
 * or opens the toggle dialog after fitting. Fitting sets LightSwitchClear, blocks input for 1 s,
 * swaps the models and empties the focused slot; toggling switches the light and the door digits.
 */
using UnityEngine;

public class LightSwitch : MonoBehaviour
{
    public void LightSwitchItem_Click()
    {
        ItemControl.ItemGetDialog.SetActive(true);
        // Records what was tapped so ItemControlButton.OKButton_Click can file it.
        ItemControl.TapItemName = ItemControl.ItemName_r.LightSwitch;
    }

    public void LightSwitch_Click()
    {
        if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneLightSwitch)
        {
            if (!DataSaveLoad.LightSwitchClear)
            {
                if (ItemControl.FocusItemName == ItemControl.ItemName_r.LightSwitch) 
                {
                    ItemControl.LightSwitchSetDialog.SetActive(true);
                }

            }
            else
            {
                ItemControl.LightSwitchDialog.SetActive(true);
            }
        }
        else
        {
            CameraScenes.CameraSceneLightSwitch(CameraScenes.mainCamera);
        }
    }

    public void OKButton_Click()
    {
        if (!DataSaveLoad.LightSwitchClear)
        {
            DataSaveLoad.LightSwitchClear = true;
            ItemControl.LightSwitchSetDialog.SetActive(false);
            ItemControl.InputInvalidImage.SetActive(true);
            AudioControl.audioSource.clip = AudioControl.SetLightSwitchSE;
            AudioControl.audioSource.Play();

            // After 1 s the fitted model replaces the loose one and the slot is emptied.
            // Item_Delete reads ItemFocus when the delay ends, not when OK was pressed.
            StartCoroutine(DelayControl.DelayMethod(1f, () =>
            {
                ItemControl.ObjectLightSwitch.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
                ItemControl.ObjectLightSwitch.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
                ItemControl.Item_Delete(ItemControl.ItemFocus);
                ItemControl.InputInvalidImage.SetActive(false);
            }));
        }
        else
        {
            ItemControl.LightSwitchDialog.SetActive(false);
            AudioControl.audioSource.clip = AudioControl.LightSwitchPressSE;
            AudioControl.audioSource.Play();
            StartCoroutine(DelayControl.DelayMethod(0.5f, () =>
            {
                // The light and door digits 1, 3 and 4 are always put in opposite states: with the
                // light on, the digits are hidden, and with it off, they show.
                if (FindObject.objectLight.gameObject.activeSelf)
                {
                    FindObject.objectLight.gameObject.SetActive(false);
                    FindObject.objectMainDoorNumber_1.SetActive(true);
                    FindObject.objectMainDoorNumber_3.SetActive(true);
                    FindObject.objectMainDoorNumber_4.SetActive(true);
                }
                else
                {
                    FindObject.objectLight.gameObject.SetActive(true);
                    FindObject.objectMainDoorNumber_1.SetActive(false);
                    FindObject.objectMainDoorNumber_3.SetActive(false);
                    FindObject.objectMainDoorNumber_4.SetActive(false);
                }
            }
            ));
        }
    }

    /// <summary>
    /// Closes whichever dialog the current LightSwitchClear state opens.
    /// </summary>
    public void CancelButton_Click()
    {
        if (!DataSaveLoad.LightSwitchClear)
        {
            ItemControl.LightSwitchSetDialog.SetActive(false);
        }
        else
        {
            ItemControl.LightSwitchDialog.SetActive(false);
        }
    }
}
