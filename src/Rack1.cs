/*
 * Runs the rack's left door lock: a three-digit combination whose wheels each step from 0 to 9 and
 * wrap, plus the doors that swing once it is solved. Rack1_Click zooms to the rack. Answer_Click
 * first zooms to the wheels, then in that view steps the wheel hit by the raycast. The digits live
 * in static properties that Start zeroes. When they read 1, 0, 5, Answer_Click sets
 * DataSaveLoad.Rack1Clear, which Door_Click checks before turning either door and which stops
 * further wheel changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Rack1 : MonoBehaviour
{
    /// <summary>
    /// Members must match the wheel object names apart from case, because Answer_Click parses the
    /// hit name into this enum.
    /// </summary>
    enum AnserObjectname
    {
        Rack1DoorLeftAnswer1,
        Rack1DoorLeftAnswer0,
        Rack1DoorLeftAnswer5,
    }
    /// <summary>
    /// These are static, so the values would outlive a scene reload if Start did not reset them.
    /// </summary>
    static int Answer1 { get; set; }
    static int Answer0 { get; set; }
    static int Answer5 { get; set; }

    void Start()
    {
        Answer1 = 0;
        Answer0 = 0;
        Answer5 = 0;
    }

    public void Rack1_Click()
    {
        CameraScenes.CameraSceneRack1(CameraScenes.mainCamera);
    }
    public void Door_Click()
    {
        if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneRack1)
        {
            if (DataSaveLoad.Rack1Clear)
            {
                switch (TouchObjectManager.ObjectName_Ray().name)
                {
                    case "Rack1DoorLeft":
                        // Left door: when its z angle is within a degree of 0 it turns +90 and
                        // picks the open sound, otherwise it turns -90 and picks the close sound.
                        if (gameObject.transform.GetChild(0).localEulerAngles.z <= 1.0f || gameObject.transform.GetChild(0).localEulerAngles.z >= 359.0f)
                        {
                            if (transform.GetChild(0).transform.localEulerAngles.z >= -1.0f)
                            {
                                transform.GetChild(0).transform.Rotate(0f, 0f, 90f);
                                AudioControl.audioSource.clip = AudioControl.LockerOpenSE;
                            }
                            else
                            {
                                transform.GetChild(0).transform.Rotate(0f, 0f, -90f);
                                AudioControl.audioSource.clip = AudioControl.LockerCloseSE;
                            }
                        }
                        else
                        {
                            transform.GetChild(0).transform.Rotate(0f, 0f, -90f);
                            AudioControl.audioSource.clip = AudioControl.LockerCloseSE;
                        }
                        break;
                    case "Rack1DoorRight":
                        // The right door uses the same toggle around 180 degrees: it turns to 270
                        // to open and back by -90 to close.
                        if (transform.GetChild(1).transform.localEulerAngles.z <= 181.0f)
                        {
                            if (transform.GetChild(1).transform.localEulerAngles.z >= 179.0f)
                            {
                                transform.GetChild(1).transform.Rotate(0f, 0f, 90f);
                                AudioControl.audioSource.clip = AudioControl.LockerOpenSE;
                            }
                            else
                            {
                                transform.GetChild(1).transform.Rotate(0f, 0f, -90f);
                                AudioControl.audioSource.clip = AudioControl.LockerCloseSE;
                            }
                        }
                        else
                        {
                            transform.GetChild(1).transform.Rotate(0f, 0f, -90f);
                            AudioControl.audioSource.clip = AudioControl.LockerCloseSE;
                        }
                        break;
                }
                // Plays whichever clip the matched case chose.
                AudioControl.audioSource.Play();
            }
            else
            {
                // Before the lock is solved, the doors stay shut and only a refusal sound plays.
                AudioControl.audioSource.clip = AudioControl.NotOpenSE;
                AudioControl.audioSource.Play();
            }
        }
    }

    public void Answer_Click()
    {
        if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneRack1)
        {
            CameraScenes.CameraSceneRack1Answers(CameraScenes.mainCamera);
        }
        else if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneRack1Answers)
        {
            if (!DataSaveLoad.Rack1Clear)
            {
                // Enum.Parse runs with ignoreCase true. A hit object whose name is none of the
                // three members makes it throw ArgumentException instead of falling through the
                // switch.
                AnserObjectname objName = (AnserObjectname)System.Enum.Parse(typeof(AnserObjectname), TouchObjectManager.ObjectName_Ray().name, true);
                int beforeAnserNum = 0;
                int afterAnserNum = 0;

                switch (objName)
                {
                    case AnserObjectname.Rack1DoorLeftAnswer1:
                        beforeAnserNum = Answer1;
                        // The wheel steps by one and wraps from 9 to 0, so starting at 0 it takes
                        // ten taps to come back to 0.
                        if (beforeAnserNum == 9)
                        {
                            afterAnserNum = 0;
                        }
                        else
                        {
                            afterAnserNum = beforeAnserNum + 1;
                        }
                        Answer1 = afterAnserNum;
                        // Wheel 1's label sits four children down from child 0. Wheels 0 and 5 use
                        // siblings 1 and 2 at the same depth.
                        gameObject.transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetComponent<Text>().text = afterAnserNum.ToString();
                        break;
                    case AnserObjectname.Rack1DoorLeftAnswer0:
                        beforeAnserNum = Answer0;
                        if (beforeAnserNum == 9)
                        {
                            afterAnserNum = 0;
                        }
                        else
                        {
                            afterAnserNum = beforeAnserNum + 1;
                        }
                        Answer0 = afterAnserNum;
                        gameObject.transform.GetChild(0).GetChild(1).GetChild(0).GetChild(0).GetComponent<Text>().text = afterAnserNum.ToString();
                        break;
                    case AnserObjectname.Rack1DoorLeftAnswer5:
                        beforeAnserNum = Answer5;
                        if (beforeAnserNum == 9)
                        {
                            afterAnserNum = 0;
                        }
                        else
                        {
                            afterAnserNum = beforeAnserNum + 1;
                        }
                        Answer5 = afterAnserNum;
                        gameObject.transform.GetChild(0).GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = afterAnserNum.ToString();
                        break;
                }
                AudioControl.audioSource.clip = AudioControl.ButtonSE;
                AudioControl.audioSource.Play();

                // Checked after every step. For example, with the wheels at 1, 0, 4, one more tap
                // on the third gives 1, 0, 5, and the unlock clip replaces the button click that
                // just started.
                if (Answer1 == 1 && Answer0 == 0 && Answer5 == 5)
                {
                    DataSaveLoad.Rack1Clear = true;
                    AudioControl.audioSource.clip = AudioControl.KeyUnlockSE;
                    AudioControl.audioSource.Play();
                }
            }
        }
    }
}
