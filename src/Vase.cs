/*
 * Vase_Click opens the item dialog with Vase as the tapped item, but only in the main table view.
 */
using UnityEngine;

public class Vase : MonoBehaviour
{
    public void Vase_Click()
    {
        if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneMainTable)
        {
            ItemControl.ItemGetDialog.SetActive(true);
            ItemControl.TapItemName = ItemControl.ItemName_r.Vase;
        }
    }
}
