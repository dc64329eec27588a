/*
 * Looks up scene objects by name when enabled and keeps them in static fields, so other scripts
 * can reach them without searching. Half a second after Start it hides the four door-number
 * objects. OnEnable runs before Start, so those fields are filled before the delayed hide uses
 * them.
 */
using UnityEngine;

public class FindObject : MonoBehaviour
{
  public static GameObject objectBolltUpLeft;
  public static GameObject objectBolltUpRight;
  public static GameObject objectBolltUnderLeft;
  public static GameObject objectBolltUnderRight;
  public static GameObject objectLight;
  
  public static GameObject objectMainDoorNumber_1;
  public static GameObject objectMainDoorNumber_2;
  public static GameObject objectMainDoorNumber_3;
  public static GameObject objectMainDoorNumber_4;
  public static GameObject objectMainDoorNumber_5;
  public static GameObject objectTVDesk;
  public static GameObject objectPicture;
  public static GameObject objectSafe;
  public static GameObject objectPC;
  public static GameObject objectRack1;
  public static GameObject objectBed;
  


  void OnEnable()
  {
    // GameObject.Find returns only active objects, so an object that is missing or already
    // inactive leaves its field null. If this component is re-enabled after the door numbers were
    // hidden, those four fields become null, and the callback queued in Start would then fail.
    objectBolltUpLeft = GameObject.Find("BoltUpLeft");
    objectBolltUpRight = GameObject.Find("BoltUpRight");
    objectBolltUnderLeft = GameObject.Find("BoltUnderLeft");
    objectBolltUnderRight = GameObject.Find("BoltUnderRight");
    objectLight = GameObject.Find("Light");
    objectMainDoorNumber_1 = GameObject.Find("MainDoorNumber_1");
    objectMainDoorNumber_2 = GameObject.Find("MainDoorNumber_2");
    objectMainDoorNumber_3 = GameObject.Find("MainDoorNumber_3");
    objectMainDoorNumber_4 = GameObject.Find("MainDoorNumber_4");
    objectTVDesk = GameObject.Find("TVDesk");
    objectPicture = GameObject.Find("Picture");
    objectSafe = GameObject.Find("Safe");
    objectPC = GameObject.Find("PC");
    objectRack1 = GameObject.Find("Rack1");
    objectBed = GameObject.Find("Bed");
  }

  void Start(){
    // The 0.5 second delay goes through DelayControl.DelayMethod, so it depends on this component
    // staying active until the callback runs.
    StartCoroutine(DelayControl.DelayMethod(0.5f,()=>{
    
      objectMainDoorNumber_1.SetActive(false);
      objectMainDoorNumber_2.SetActive(false);
      objectMainDoorNumber_3.SetActive(false);
      objectMainDoorNumber_4.SetActive(false);
    }));
  }
}
