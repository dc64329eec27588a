/*
 * Drives the arrow and back buttons from the current CameraScenes.SceneStatus. The six wall views
 * Scene1–Scene6 form a ring that the right and left arrows walk in opposite directions, wrapping
 * between 6 and 1. Back returns a furniture close-up to the wall stored in TopSceneMemory, and a
 * deeper close-up to the view it was opened from. Each zoom level is therefore left one step at a
 * time.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneMoveButton : MonoBehaviour
{
    /// <summary>
    /// Right steps Scene n to n+1 and Scene6 to Scene1. In any other status the arrow does nothing.
    /// </summary>
    public void RightButton_Click()
    {
        switch (CameraScenes.SceneStatus)
        {
            case CameraScenes.SceneStatus_r.Scene1:
                CameraScenes.CameraScene2(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.Scene2:
                CameraScenes.CameraScene3(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.Scene3:
                CameraScenes.CameraScene4(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.Scene4:
                CameraScenes.CameraScene5(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.Scene5:
                CameraScenes.CameraScene6(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.Scene6:
                CameraScenes.CameraScene1(CameraScenes.mainCamera);
                break;
        }
    }
    /// <summary>
    /// Left is the mirror: Scene n goes to n-1, and Scene1 wraps to Scene6.
    /// </summary>
    public void LeftButton_Click()
    {
        switch (CameraScenes.SceneStatus)
    {
        case CameraScenes.SceneStatus_r.Scene1:
            CameraScenes.CameraScene6(CameraScenes.mainCamera);
            break;
        case CameraScenes.SceneStatus_r.Scene2:
            CameraScenes.CameraScene1(CameraScenes.mainCamera);
            break;
        case CameraScenes.SceneStatus_r.Scene3:
            CameraScenes.CameraScene2(CameraScenes.mainCamera);
            break;
        case CameraScenes.SceneStatus_r.Scene4:
            CameraScenes.CameraScene3(CameraScenes.mainCamera);
            break;
        case CameraScenes.SceneStatus_r.Scene5:
            CameraScenes.CameraScene4(CameraScenes.mainCamera);
            break;
        case CameraScenes.SceneStatus_r.Scene6:
            CameraScenes.CameraScene5(CameraScenes.mainCamera);
            break;
        }
    }

    public void BackButton_Click()
    {
        // Statuses not listed here, including the six walls, make Back do nothing.
        switch (CameraScenes.SceneStatus)
        {
            case CameraScenes.SceneStatus_r.SceneRack1:
            case CameraScenes.SceneStatus_r.SceneTVDesk:
            case CameraScenes.SceneStatus_r.ScenePC:
            case CameraScenes.SceneStatus_r.SceneSofa:
            case CameraScenes.SceneStatus_r.SceneRack2:
            case CameraScenes.SceneStatus_r.SceneSafe:
            case CameraScenes.SceneStatus_r.ScenePicture:
            case CameraScenes.SceneStatus_r.SceneBed:
            case CameraScenes.SceneStatus_r.SceneSharp:
            case CameraScenes.SceneStatus_r.SceneMainTable:
            case CameraScenes.SceneStatus_r.SceneMirror:
            case CameraScenes.SceneStatus_r.SceneSink:
            case CameraScenes.SceneStatus_r.SceneCodeInput:
            case CameraScenes.SceneStatus_r.SceneLightSwitch:
                // Top-level close-ups go back to the wall held in TopSceneMemory, not to a fixed
                // wall.
                TopSceneBack();
                break;
            // Nested views step back to their parent: the rack wheels go to the rack, the TV and
            // desk doors to the desk, and each desk door's wheels to that door.
            case CameraScenes.SceneStatus_r.SceneRack1Answers:
                CameraScenes.CameraSceneRack1(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.SceneTV:
            case CameraScenes.SceneStatus_r.SceneTVDeskDoorLeft:
            case CameraScenes.SceneStatus_r.SceneTVDeskDoorRight:
                CameraScenes.CameraSceneTVDesk(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.SceneTVDeskDoorLeftAnswers:
                CameraScenes.CameraSceneTVDeskDoorLeft(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.SceneTVDeskDoorRightAnswers:
                CameraScenes.CameraSceneTVDeskDoorRight(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.SceneCalculator:
            case CameraScenes.SceneStatus_r.SceneVase:
                CameraScenes.CameraSceneMainTable(CameraScenes.mainCamera);
                break;
            // All four bolt views and the picture box return to the picture view. The calculator
            // and vase return to the main table, and the safe dial to the safe.
            case CameraScenes.SceneStatus_r.SceneBoltUpLeft:
            case CameraScenes.SceneStatus_r.SceneBoltUpRight:
            case CameraScenes.SceneStatus_r.SceneBoltUnderLeft:
            case CameraScenes.SceneStatus_r.SceneBoltUnderRight:
            case CameraScenes.SceneStatus_r.ScenePictureBox:
                CameraScenes.CameraScenePicture(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.SceneSafeDial:
                CameraScenes.CameraSceneSafe(CameraScenes.mainCamera);
                break;
        }
    }

    /// <summary>
    /// Maps the remembered wall to its camera call. If TopSceneMemory holds anything other than
    /// Scene1–Scene6, the camera stays where it is.
    /// </summary>
    void TopSceneBack()
    {
        switch (CameraScenes.TopSceneMemory)
        {
            case CameraScenes.SceneStatus_r.Scene1:
                CameraScenes.CameraScene1(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.Scene2:
                CameraScenes.CameraScene2(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.Scene3:
                CameraScenes.CameraScene3(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.Scene4:
                CameraScenes.CameraScene4(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.Scene5:
                CameraScenes.CameraScene5(CameraScenes.mainCamera);
                break;
            case CameraScenes.SceneStatus_r.Scene6:
                CameraScenes.CameraScene6(CameraScenes.mainCamera);
                break;
        }
    }
}
