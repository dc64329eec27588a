/*
 * Lets the player zoom to the PC and then slide it sideways by dragging. Both drag handlers act
 * only while the PC view is active, and MouseDown must run before MouseDrag because it sets the
 * saved screen depth and offset.
 */
using UnityEngine;

public class PC : MonoBehaviour
{
    Vector3 screenPoint;
    Vector3 offset;

    public void PC_Click()
    {
        if (CameraScenes.SceneStatus != CameraScenes.SceneStatus_r.ScenePC)
        {
            CameraScenes.CameraScenePC(CameraScenes.mainCamera);
        }
    }
    public void PC_MouseDown()
    {
        if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.ScenePC)
        {
            screenPoint = Camera.main.WorldToScreenPoint(transform.position);
            // The offset uses the same formula as the drag, so the first drag frame leaves the
            // object where it was. Dividing mouse x by 5 makes the PC move at a fifth of the
            // pointer's pace.
            offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3((Input.mousePosition.x / 5), transform.position.y, screenPoint.z));
        }
    }
    public void PC_MouseDrag()
    {
        if (CameraScenes.SceneStatus == CameraScenes.SceneStatus_r.ScenePC)
        {
            Vector3 currentScreenPoint = new Vector3((Input.mousePosition.x / 5), transform.position.y, screenPoint.z);
            Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
            transform.position = currentPosition;
        }
    }
}
