/*
 * Sets fixed starting positions and rotations for movable scene pieces in static fields each time
 * this component is enabled, so other code can put those pieces back. Both TV-desk doors share one
 * rotation, both pillows share one rotation, and the rack doors differ only in X, at −90 versus
 * −270 with Y at 180.
 */
using UnityEngine;

public class InitializePosition : MonoBehaviour
{
  public static Vector3 ipPicture;
  public static Vector3 ipPC;
  public static Vector3 ipPillowLeft;
  public static Vector3 ipPillowRight;

  public static Quaternion iaTVDeskDoorLeft;
  public static Quaternion iaTVDeskDoorRight;
  public static Quaternion iaSafeDoor;
  public static Quaternion iaRack1DoorLeft;
  public static Quaternion iaRack1DoorRight;
  public static Quaternion iaPillowLeft;
  public static Quaternion iaPillowRight;

  void OnEnable(){

    //座標
    ipPicture = new Vector3(1473f,427f,-300f);
    ipPC = new Vector3(350f,150f,380f);
    ipPillowLeft = new Vector3(1295f,186f,-410f);
    ipPillowRight = new Vector3(1295f,186f,-650f);
    //角度
    iaTVDeskDoorLeft = Quaternion.Euler(-90,0,0);
    iaTVDeskDoorRight = Quaternion.Euler(-90,0,0);
    iaRack1DoorLeft = Quaternion.Euler(-90,180,0);
    iaRack1DoorRight = Quaternion.Euler(-270,180,0);
    iaPillowLeft = Quaternion.Euler(0,90,180);
    iaPillowRight = Quaternion.Euler(0,90,180);
  }
}
