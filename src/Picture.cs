/*
 * Handles the picture and its upper-left bolt: tapping the picture zooms in, and tapping the bolt
 * zooms to it. In the bolt view, with the screwdriver focused, a tap opens a confirm dialog whose
 * OK removes the bolt. The static TapBolt carries which bolt was tapped from Bolt_Click to
 * OKButton_Click. Dragging the picture sideways works only after BoltClear is set.
 */
using UnityEngine;

public class Picture : MonoBehaviour
{
    /// <summary>
    /// Set only by Bolt_Click. While it holds anything but "BoltUpLeft", OKButton_Click just closes
    /// the dialog.
    /// </summary>
    static string TapBolt;
    Vector3 screenPoint;
    Vector3 offset;

    public void Picture_Click()
    {
        if (CameraScenes.SceneStatus != CameraScenes.SceneStatus_r.ScenePicture)
        {
            CameraScenes.CameraScenePicture(CameraScenes.mainCamera);
        }
    }
    public void Bolt_Click()
    {
        if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneBoltUpLeft)
        {
            if (ItemControl.FocusItemName == ItemControl.ItemName_r.Screwdriver)
            {
                ItemControl.BoltDialog.SetActive(true);
            }
        }
        else
        {
            // Outside the bolt view the raycast hit decides, and any name other than BoltUpLeft is
            // ignored.
            switch (TouchObjectManager.ObjectName_Ray().name)
            {
                case "BoltUpLeft":
                    TapBolt = "BoltUpLeft";
                    CameraScenes.CameraSceneBoltUpLeft(CameraScenes.mainCamera);
                    break;
            }
        }
    }
    public void OKButton_Click()
    {
        switch (TapBolt)
        {
            case "BoltUpLeft":
                DataSaveLoad.BoltClear = true;
                // The input blocker stays up for the 4 seconds of the removal sound, then the bolt
                // and the blocker are hidden together.
                ItemControl.InputInvalidImage.SetActive(true);
                AudioControl.audioSource.clip = AudioControl.BoltRemovalSE;
                AudioControl.audioSource.Play();
                StartCoroutine(DelayControl.DelayMethod(4f, () =>
                {
                    FindObject.objectBolltUpLeft.SetActive(false);
                    ItemControl.InputInvalidImage.SetActive(false);
                }));
            break;
        }
        ItemControl.BoltDialog.SetActive(false);

    }
    public void CancelButton_Click()
    {
        ItemControl.BoltDialog.SetActive(false);
    }
    public void Picture_MouseDown()
    {
        // Uses the same drag scheme as the PC: the offset keeps the first frame still and mouse x
        // is scaled by a fifth.
        if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.ScenePicture &&
            DataSaveLoad.BoltClear == true)
        {
            screenPoint = Camera.main.WorldToScreenPoint(transform.position);
            offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3((Input.mousePosition.x / 5), transform.position.y, screenPoint.z));
        }
    }
    public void Picture_MouseDrag()
    {
        if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.ScenePicture &&
            DataSaveLoad.BoltClear == true)
        {
            Vector3 currentScreenPoint = new Vector3((Input.mousePosition.x / 5), transform.position.y, screenPoint.z);
            Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
            transform.position = currentPosition;
        }
    }
}
