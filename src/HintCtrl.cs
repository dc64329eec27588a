/*
 * Shows a hint whose text depends on the first puzzle flag in DataSaveLoad that is still false.
 * The text is in Japanese when the system language is Japanese and in English otherwise. The hint
 * button opens a confirmation dialog; OK hides the dialog, shows the panel and fills in the text;
 * Cancel closes the dialog; Back closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintCtrl : MonoBehaviour
{
  public static void HintDisplay(){
    ItemControl.HintDialog.SetActive(false);
    ItemControl.HintPanel.SetActive(true);
    // The text is chosen again on every open, so it reflects the flags at that moment.
    HintSelect();
  }

  public void HintButtton(){
    ItemControl.HintDialog.SetActive(true);
  }
  public void OKButton_Click(){
    HintDisplay();
  }
  public void CancelButton_Click(){
    ItemControl.HintDialog.SetActive(false);
  }

  public void BackButton_Click(){
      ItemControl.HintPanel.SetActive(false);
  }

  public static void HintSelect(){
    string hintText = string.Empty;
    // Flags are checked in a fixed order: safe, left TV-desk door, right TV-desk door, bolts,
    // rack, light switch, vase. The first false flag wins; e.g. with SafeClear true and
    // TVDeskLeftDoorClear false, the mirror hint shows whatever the later flags are. When all
    // seven are true, the final hint shows; MainDoorClear is not consulted.
    if(!DataSaveLoad.SafeClear){
    if(Application.systemLanguage == SystemLanguage.Japanese){
       hintText = "枕に何かある\n回転できそう";
    }
    else{
      hintText = "There is something on the pillow.\nIt is likely to rotate.";
    }

    }else if(!DataSaveLoad.TVDeskLeftDoorClear){
      if(Application.systemLanguage == SystemLanguage.Japanese){
        hintText = "絵画をミラー越しに見ると\n文字に見えるかも";
      }
      else{
        hintText = "It might look like a letter when look a picture through a mirror.";
      }
    }else if(!DataSaveLoad.TVDeskRightDoorClear){
      if(Application.systemLanguage == SystemLanguage.Japanese){
        hintText = "PCのデスクトップが五線譜に見える\nPCを動かせそう";
      }
      else{
        hintText = "The PC's desktop looks like a staff score.\nLet's run the PC.";
      }
    }else if(!DataSaveLoad.BoltClear){
      if(Application.systemLanguage == SystemLanguage.Japanese){
        hintText = "絵画の角に何かがある";
      }
      else{
        hintText = "There is something on the corner of the picture.";
      }
    }else if(!DataSaveLoad.Rack1Clear){
          if(Application.systemLanguage == SystemLanguage.Japanese){
             hintText = "電卓のキーパットと棚の配置が似ている";
          }
          else{
            hintText = "Keypad of the calculator and the arrangement of the shelf are similar.";
          }
    }else if(!DataSaveLoad.LightSwitchClear){
          if(Application.systemLanguage == SystemLanguage.Japanese){
             hintText = "スイッチをどこかに設置できそう";
          }
          else{
            hintText = "Can set the switch somewhere.";
          }
    }else if(!DataSaveLoad.VaseWaterClear){
          if(Application.systemLanguage == SystemLanguage.Japanese){
             hintText = "花瓶に水が入っていて動かせそうにない";
          }
          else{
            hintText = "Water is in the vase and it is unlikely to move.";
          }
    }else{
      if(Application.systemLanguage == SystemLanguage.Japanese){
        hintText = "部屋の中を暗くして数字を探そう\n数字の数は順番だよ\n数字の色と同じカラーボールの数字が…";
      }
      else{
        hintText = "Let's make the room dark and look for numbers.\nThe number of numbers is in order.\nThe same color ball number as the number color…";
      }
    }

  // The text goes to the panel's third child (index 2), so reordering the panel's children changes
  // which object receives it, and that child needs a Text component.
  ItemControl.HintPanel.transform.GetChild(2).gameObject.GetComponent<Text>().text = hintText;
  }

}
