/*
 * Tapping the screwdriver records it as TapItemName and opens the item-get dialog.
 */
using UnityEngine;

public class Screwdriver : MonoBehaviour
{
    public void Screwdriver_Click()
    {
        ItemControl.ItemGetDialog.SetActive(true);
        ItemControl.TapItemName = ItemControl.ItemName_r.Screwdriver;
    }
}
