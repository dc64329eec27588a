/*
 * Runs the safe: a two-dial lock whose dials each have eight 45-degree stops, and a door that
 * swings only once the lock is solved. From the safe view, SafeDial_Click zooms to the dials. In
 * the dial view it turns the dial hit by the raycast and counts that dial's stop in a static
 * field. Stops of left 6 and right 2 set DataSaveLoad.SafeClear, which SafeDoor_Click needs before
 * it will move the door.
 */
using UnityEngine;

public class Safe : MonoBehaviour
{
    /// <summary>
    /// Stop index runs from 0 to 7. Since 8 × 45 = 360, the count wraps to 0 just as the model
    /// returns to its start angle.
    /// </summary>
    static int DialLeft;
    static int DialRight;

    void Start()
    {
        DialLeft = 0;
        DialRight = 0;
    }

    public void Safe_Click()
    {
        CameraScenes.CameraSceneSafe(CameraScenes.mainCamera);
    }

    public void SafeDoor_Click()
    {
        if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneSafe)
        {
            if (DataSaveLoad.SafeClear)
            {
                // With its y angle near 0, the door swings -90 to open. At any other angle it
                // swings +90 to close.
                if (transform.GetChild(1).localEulerAngles.y <= 1.0f || transform.GetChild(1).localEulerAngles.y >= 359.0f)
                {
                    transform.GetChild(1).Rotate(0f, -90f, 0f);
                    AudioControl.audioSource.clip = AudioControl.SafeDoorOpenSE;
                }
                else
                {
                    transform.GetChild(1).Rotate(0f, 90f, 0f);
                    AudioControl.audioSource.clip = AudioControl.LockerCloseSE;
                }
                AudioControl.audioSource.Play();
            }
            else
            {
                AudioControl.audioSource.clip = AudioControl.SafeDoorNotOpenSE;
                AudioControl.audioSource.Play();
            }
        }
    }
    public void SafeDial_Click()
    {
        if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneSafe)
        {
            CameraScenes.CameraSceneSafeDial(CameraScenes.mainCamera);
        }
        else if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.SceneSafeDial)
        {
            if (!DataSaveLoad.SafeClear)
            {
                AudioControl.audioSource.clip = AudioControl.SafeDialSE;
                AudioControl.audioSource.Play();
                switch (TouchObjectManager.ObjectName_Ray().name)
                {
                    case "DialRight":
                        transform.GetChild(1).GetChild(3).Rotate(0f, 0f, 45f);
                        // For example, seven taps take the right dial from 0 to 7 and an eighth
                        // brings it back to 0. Two taps from 0 reach 2.
                        if (DialRight == 7)
                        {
                            DialRight = 0;
                        }
                        else DialRight += 1;
                        break;
                    case "DialLeft":
                        transform.GetChild(1).GetChild(4).Rotate(0f, 0f, 45f);
                        if (DialLeft == 7)
                        {
                            DialLeft = 0;
                        }
                        else DialLeft += 1;
                        break;
                }

                // Checked after each turn, so the lock opens on whichever turn completes the pair.
                if (DialLeft == 6 && DialRight == 2)
                {
                    DataSaveLoad.SafeClear = true;
                    AudioControl.audioSource.clip = AudioControl.KeyUnlockSE;
                    AudioControl.audioSource.Play();
                }
            }
        }
    }
}
