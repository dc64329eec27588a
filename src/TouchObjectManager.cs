/*
 * Returns the object whose collider is hit by a ray from the main camera through the pointer; a
 * miss returns the last hit again.
 */
using UnityEngine;

public class TouchObjectManager : MonoBehaviour
{
    public static GameObject selectedGameObject;

    // タップした位置のオブジェクトを取得
    public static GameObject ObjectName_Ray()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        if (Physics.Raycast(ray, out hit))
        {
            selectedGameObject = hit.collider.gameObject;
        }
        return selectedGameObject;
    }
}
