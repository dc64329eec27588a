/*
 * Button handlers for the item slots, the item-get dialog and the extended item view. The first
 * tap on a filled slot outlines it in red and makes it the focus. A second tap on the red slot
 * opens ItemExtendPanel and moves the sub camera to the item. OKButton_Click files the tapped item
 * into the first empty slot, and ItemBackButton_Click reverses the extended view.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ItemControlButton : MonoBehaviour
{
    void Start()
    {

    }

    public void Item_Click()
    {
        // The button's own object name, "Item1".."Item4", names both the slot object and the
        // Item_r member.
        var focus = GameObject.Find(this.gameObject.name).GetComponent<Outline>();
        var itemfocus = ItemControl.ItemFocus;

        //ドライバーのオブジェクトをクリックしたらIDがItem1だったらアイテム1をクリックした認識する
        ItemControl.ItemFocus = (ItemControl.Item_r)Enum.Parse(typeof(ItemControl.Item_r), this.gameObject.name, true);

        if (ItemControl.FocusItemName == ItemControl.ItemName_r.None)
        {
            ItemControl.ItemFocus = itemfocus;
        }
        else
        {
            //ドライバーのアイテムがすでにクリックされフォーカスされていれば拡大画面移行
            if (focus.effectColor == ItemControl.ColorRed)
            {
                ItemControl.ItemExtendPanel.SetActive(true);
                //アクティブならカメラのポジションを拡大画面ポジションに変
                if (ItemControl.ItemExtendPanel.activeSelf)
                {
                    ItemControl.subCamera.transform.position = ItemControl.SetCameraPosition();

                }
            }
            else
            {
                //1つ前のアイテムのフォーカスを消す
                if (!(itemfocus == ItemControl.Item_r.None))
                {
                    ItemControl.ItemFocus_OFF(itemfocus);

                }
                //ドライバーのアイテムをフォーカスする
                ItemControl.ItemFocus = (ItemControl.Item_r)Enum.Parse(typeof(ItemControl.Item_r), this.gameObject.name, true);
                focus.effectColor = ItemControl.ColorRed;
                focus.effectDistance = ItemControl.LineWidthSelect;
            }

        }
    }

    public static void ObjectDiaplay()
    {
        ItemControl.ItemGetDialog.SetActive(true);
    }


    public void OKButton_Click()
    {
        // Slots are filled in order 1 to 4. When all four are full, TapItemName is dropped, but
        // the dialog still closes and the pickup sound still plays.
        if (ItemControl.Item1 == ItemControl.ItemName_r.None)
        {
            ItemControl.Item1 = ItemControl.TapItemName;
        }
        else if (ItemControl.Item2 == ItemControl.ItemName_r.None)
        {
            ItemControl.Item2 = ItemControl.TapItemName;
        }
        else if (ItemControl.Item3 == ItemControl.ItemName_r.None)
        {
            ItemControl.Item3 = ItemControl.TapItemName;
        }
        else if (ItemControl.Item4 == ItemControl.ItemName_r.None)
        {
            ItemControl.Item4 = ItemControl.TapItemName;
        }
        else
        {
            //空欄無時の処理
        }
        ItemControl.ItemGetDialog.SetActive(false);
        AudioControl.audioSource.clip = AudioControl.GetItemSE;
        AudioControl.audioSource.Play();
    }

    public void CancelButton_Click()
    {
        //クリックしたオブジェクトをキャンセル
        ItemControl.TapItemName = ItemControl.ItemName_r.None;
        ItemControl.ItemGetDialog.SetActive(false);
    }


    public void ItemBackButton_Click()
    {



        // Hides the extended view, returns the sub camera to its resting point and undoes any spin
        // of the shown item.
        ItemControl.ItemExtendPanel.SetActive(false);

        //カメラを元の位置に戻す
        ItemControl.subCamera.transform.position = ItemControl.BackCameraPosition();
        //アイテムの角度を元に戻す
        ItemControl.BackItemAngle();
    }
}
