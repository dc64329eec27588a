/*
 * Handles the main door and its keypad. CodeInput_Click first moves the camera to the keypad, then
 * turns each touched key into a digit in CodeList and rebuilds Code after every press. A matching
 * Enter sets MainDoorClear. MainDoor_Click then plays the ending sequence, and does nothing while
 * MainDoorClear is false.
 */
using System.Collections.Generic;
using UnityEngine;

public class MainDoor : MonoBehaviour
{
    public void MainDoor_Click()
    {
        if (DataSaveLoad.MainDoorClear)
        {
            // Input is blocked and not unblocked here. All three delays count from the same click:
            // the door turns 40° about y at 1.5 s, the clear panel opens at 3 s and the review
            // request is made at 4 s.
            ItemControl.InputInvalidImage.SetActive(true);
            AudioControl.audioSource.clip = AudioControl.MainDoorOpenSE;
            AudioControl.audioSource.Play();
            StartCoroutine(DelayControl.DelayMethod(1.5f, () =>
            {
                transform.Rotate(0, -40, 0);
            }
                ));
            StartCoroutine(DelayControl.DelayMethod(3f, () =>
              {
                  ItemControl.ClearPanel.SetActive(true);
              }
));
            StartCoroutine(DelayControl.DelayMethod(4f, () =>
            {
                ReviewManager.RequestReview();

            }
));
        }
    }




    /// <summary>
    /// Static, so typed digits persist across instances and across leaving and returning to the
    /// keypad. Code is null until the first key press.
    /// </summary>
    public static List<string> CodeList = new List<string>();
    public static string Code = null;
    public void CodeInput_Click()
    {
        // From Scene1 a click only moves the camera; key presses are read only in SceneCodeInput,
        // by the name of the object the touch ray hit.
        if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.Scene1)
        {
            CameraScenes.CameraSceneCodeInput(CameraScenes.mainCamera);
        }
        else if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneCodeInput)
        {
            // Key objects are named "0"–"9", "Clear" or "Enter"; any other name matches no case,
            // but Code is still rebuilt below.
            switch (TouchObjectManager.ObjectName_Ray().name)
            {
                case "0":
                    CodeList.Add("0");
                    AudioControl.audioSource.clip = AudioControl.CodeInputSE;
                    AudioControl.audioSource.Play();
                    break;
                //数値の1
                case "1":
                    CodeList.Add("1");
                    AudioControl.audioSource.clip = AudioControl.CodeInputSE;
                    AudioControl.audioSource.Play();
                    break;
                //数値の2
                case "2":
                    CodeList.Add("2");
                    AudioControl.audioSource.clip = AudioControl.CodeInputSE;
                    AudioControl.audioSource.Play();
                    break;
                //数値の3
                case "3":
                    CodeList.Add("3");
                    AudioControl.audioSource.clip = AudioControl.CodeInputSE;
                    AudioControl.audioSource.Play();
                    break;
                //数値の4
                case "4":
                    CodeList.Add("4");
                    AudioControl.audioSource.clip = AudioControl.CodeInputSE;
                    AudioControl.audioSource.Play();
                    break;
                //数値の5
                case "5":
                    CodeList.Add("5");
                    AudioControl.audioSource.clip = AudioControl.CodeInputSE;
                    AudioControl.audioSource.Play();
                    break;
                //数値の6
                case "6":
                    CodeList.Add("6");
                    AudioControl.audioSource.clip = AudioControl.CodeInputSE;
                    AudioControl.audioSource.Play();
                    break;
                //数値の7
                case "7":
                    CodeList.Add("7");
                    AudioControl.audioSource.clip = AudioControl.CodeInputSE;
                    AudioControl.audioSource.Play();
                    break;
                //数値の8
                case "8":
                    CodeList.Add("8");
                    AudioControl.audioSource.clip = AudioControl.CodeInputSE;
                    AudioControl.audioSource.Play();
                    break;
                //数値の9
                case "9":
                    CodeList.Add("9");
                    AudioControl.audioSource.clip = AudioControl.CodeInputSE;
                    AudioControl.audioSource.Play();
                    break;
                //消去
                case "Clear":
                    CodeList.Clear();
                    AudioControl.audioSource.clip = AudioControl.CodeInputSE;
                    AudioControl.audioSource.Play();
                    break;
                //決定
                case "Enter":
                    // Code was rebuilt after the previous press, so it holds exactly the digits
                    // typed before Enter. For example, four digits then Enter compares those four.
                    // On success CodeList is kept, so later digits append to it.
                    if (Code == "3546")
                    {
                        DataSaveLoad.MainDoorClear = true;
                        AudioControl.audioSource.clip = AudioControl.MainDoorLockerOpenSE;
                        AudioControl.audioSource.Play();
                    }
                    else
                    {
                        // A wrong code empties the list, so Code becomes "" below and the next
                        // attempt starts fresh.
                        CodeList.Clear();
                        AudioControl.audioSource.clip = AudioControl.MainDoorLockerErrorSE;
                        AudioControl.audioSource.Play();
                    }
                    break;
            }
            // Joins the digits with no separator, for example "1","2" gives "12".
            Code = string.Join(string.Empty, CodeList.ToArray());
        }
    }
}
