/*
 * Looks up the BoxCollider of each interactive object in the scene by GameObject name when the
 * component is enabled. It keeps them in static fields, so camera-switching code can call the
 * static methods without a reference to this component. Each CameraScene…_Collider method sets the
 * enabled flag on a fixed group of those colliders for one camera view. The Top methods restore
 * the room-level state, where a piece of furniture is clickable as a whole and its parts are off;
 * the zoomed-in methods switch the whole off and its parts on. OnEnable must have run before any
 * static method is called, because the methods dereference the fields without null checks.
 */
using UnityEngine;
//-----------------------------------------------------------------------
//  ColliderControl.cs
//  該当のオブジェクトのスクリプトに使用してください。
//--- 内容 -----------------
//  staticでオブジェクトのコライダー操作をします。
//  カメラが変わる時のみ使用するので、カメラ操作のスクリプトで使用してください。
//-----------------------------------------------------------------------

public class ColliderControl : MonoBehaviour
{
    /// <summary>
    /// All fields are static, so every ColliderControl instance shares one set. Each OnEnable
    /// overwrites the whole set with fresh lookups, and the references stay in place after the
    /// component is disabled.
    /// </summary>
    static BoxCollider ColliderRack1;
    static BoxCollider ColliderRack1DoorLeft;
    static BoxCollider ColliderRack1DoorLeftAnswer1;
    static BoxCollider ColliderRack1DoorLeftAnswer0;
    static BoxCollider ColliderRack1DoorLeftAnswer5;
    static BoxCollider ColliderRack1DoorRight;
    static BoxCollider ColliderTVDesk;
    static BoxCollider ColliderTV;
    static BoxCollider ColliderTVDeskDoorLeft;
    static BoxCollider ColliderTVDeskDoorLeftAnswers;
    static BoxCollider ColliderTVDeskDoorLeftAnswerB;
    static BoxCollider ColliderTVDeskDoorLeftAnswerL;
    static BoxCollider ColliderTVDeskDoorLeftAnswerA;
    static BoxCollider ColliderTVDeskDoorLeftAnswerM;
    static BoxCollider ColliderTVDeskDoorRight;
    static BoxCollider ColliderTVDeskDoorRightAnswers;
    static BoxCollider ColliderTVDeskDoorRightAnswerPianoC;
    static BoxCollider ColliderTVDeskDoorRightAnswerPianoD;
    static BoxCollider ColliderTVDeskDoorRightAnswerPianoE;
    static BoxCollider ColliderTVDeskDoorRightAnswerPianoF;
    static BoxCollider ColliderTVDeskDoorRightAnswerPianoG;
    static BoxCollider ColliderTVDeskDoorRightAnswerPianoA;
    static BoxCollider ColliderTVDeskDoorRightAnswerPianoB;
    static BoxCollider ColliderTVDeskDoorRightAnswerPianoGSharp;
    static BoxCollider ColliderTVDeskDoorRightAnswerPianoASharp;
    static BoxCollider ColliderTVDeskDoorRightAnswerPianoCSharp;
    static BoxCollider ColliderTVDeskDoorRightAnswerPianoDSharp;
    static BoxCollider ColliderTVDeskDoorRightAnswerPianoFSharp;
    static BoxCollider ColliderPC;
    static BoxCollider ColliderSofa;
    static BoxCollider ColliderRack2;
    static BoxCollider ColliderSafe;
    static BoxCollider ColliderSafeDialLeft;
    static BoxCollider ColliderSafeDialRight;
    static BoxCollider ColliderPicture;
    static BoxCollider ColliderBed;
    static BoxCollider ColliderSharp;
    static BoxCollider ColliderMainTable;
    static BoxCollider ColliderMirror;
    static BoxCollider ColliderSink;
    static BoxCollider ColliderCalculator;
    static BoxCollider ColliderVase;
    static BoxCollider ColliderBoltUpLeft;
    static BoxCollider ColliderBoltUpRight;
    static BoxCollider ColliderBoltUnderLeft;
    static BoxCollider ColliderBoltUnderRight;
    static BoxCollider ColliderPictureBox;

    //--- 継承メソッド ------------------------------------------------------------
    // 配置位置ごとに用意されているコライダーを手動で取得して格納しておく
    private void OnEnable()
    {
        // 棚カメラ
        ColliderRack1 = GameObject.Find("Rack1").GetComponent<BoxCollider>();
        // GameObject.Find returns null when no active object has the given name, and calling
        // GetComponent on that null throws a NullReferenceException that ends OnEnable before the
        // remaining assignments. The objects must therefore be active and named exactly as written
        // here when this component is enabled. A found object without a BoxCollider gives no
        // usable collider, and the failure only shows later, when a switch method sets its enabled
        // flag.
        ColliderRack1DoorLeft = GameObject.Find("Rack1DoorLeft").GetComponent<BoxCollider>();
        ColliderRack1DoorLeftAnswer1 = GameObject.Find("Rack1DoorLeftAnswer1").GetComponent<BoxCollider>();
        ColliderRack1DoorLeftAnswer0 = GameObject.Find("Rack1DoorLeftAnswer0").GetComponent<BoxCollider>();
        ColliderRack1DoorLeftAnswer5 = GameObject.Find("Rack1DoorLeftAnswer5").GetComponent<BoxCollider>();
        ColliderRack1DoorRight = GameObject.Find("Rack1DoorRight").GetComponent<BoxCollider>();

        // TVカメラ
        ColliderTV = GameObject.Find("TV").GetComponent<BoxCollider>();
        // The TV group covers the desk, the TV, both desk doors, the grouped answer collider
        // behind each door, and the individual letter and piano-key colliders that the door views
        // switch on.
        ColliderTVDesk = GameObject.Find("TVDesk").GetComponent<BoxCollider>();
        ColliderTVDeskDoorLeft = GameObject.Find("TVDeskDoorLeft").GetComponent<BoxCollider>();
        ColliderTVDeskDoorLeftAnswers = GameObject.Find("TVDeskDoorLeftAnswers").GetComponent<BoxCollider>();
        ColliderTVDeskDoorLeftAnswerB = GameObject.Find("TVDeskDoorLeftAnswerB").GetComponent<BoxCollider>();
        ColliderTVDeskDoorLeftAnswerL = GameObject.Find("TVDeskDoorLeftAnswerL").GetComponent<BoxCollider>();
        ColliderTVDeskDoorLeftAnswerA = GameObject.Find("TVDeskDoorLeftAnswerA").GetComponent<BoxCollider>();
        ColliderTVDeskDoorLeftAnswerM = GameObject.Find("TVDeskDoorLeftAnswerM").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRight = GameObject.Find("TVDeskDoorRight").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRightAnswers = GameObject.Find("TVDeskDoorRightAnswers").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRightAnswerPianoC = GameObject.Find("TVDeskDoorRightAnswerPianoC").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRightAnswerPianoD = GameObject.Find("TVDeskDoorRightAnswerPianoD").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRightAnswerPianoE = GameObject.Find("TVDeskDoorRightAnswerPianoE").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRightAnswerPianoF = GameObject.Find("TVDeskDoorRightAnswerPIanoF").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRightAnswerPianoG = GameObject.Find("TVDeskDoorRightAnswerPianoG").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRightAnswerPianoA = GameObject.Find("TVDeskDoorRightAnswerPianoA").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRightAnswerPianoB = GameObject.Find("TVDeskDoorRightAnswerPianoB").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRightAnswerPianoGSharp = GameObject.Find("TVDeskDoorRightAnswerPianoGSharp").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRightAnswerPianoASharp = GameObject.Find("TVDeskDoorRightAnswerPianoASharp").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRightAnswerPianoCSharp = GameObject.Find("TVDeskDoorRightAnswerPianoCSharp").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRightAnswerPianoDSharp = GameObject.Find("TVDeskDoorRightAnswerPianoDSharp").GetComponent<BoxCollider>();
        ColliderTVDeskDoorRightAnswerPianoFSharp = GameObject.Find("TVDeskDoorRightAnswerPianoFSharp").GetComponent<BoxCollider>();

        // PCカメラ
        ColliderPC = GameObject.Find("PC").GetComponent<BoxCollider>();

        // ベッドカメラ
        ColliderSharp = GameObject.Find("Sharp").GetComponent<BoxCollider>();

        // メインカメラ
        ColliderSofa = GameObject.Find("Sofa").GetComponent<BoxCollider>();
        ColliderRack2 = GameObject.Find("Rack2").GetComponent<BoxCollider>();
        ColliderSafe = GameObject.Find("Safe").GetComponent<BoxCollider>();
        ColliderSafeDialLeft = GameObject.Find("DialLeft").GetComponent<BoxCollider>();
        ColliderSafeDialRight = GameObject.Find("DialRight").GetComponent<BoxCollider>();
        ColliderPicture = GameObject.Find("Picture").GetComponent<BoxCollider>();
        ColliderBed = GameObject.Find("Bed").GetComponent<BoxCollider>();
        ColliderMainTable = GameObject.Find("MainTable").GetComponent<BoxCollider>();
        ColliderMirror = GameObject.Find("Mirror").GetComponent<BoxCollider>();
        ColliderSink = GameObject.Find("Sink").GetComponent<BoxCollider>();
        ColliderCalculator = GameObject.Find("Calculator").GetComponent<BoxCollider>();
        ColliderVase = GameObject.Find("Vase").GetComponent<BoxCollider>();
        ColliderBoltUpLeft = GameObject.Find("BoltUpLeft").GetComponent<BoxCollider>();
        ColliderPictureBox = GameObject.Find("PictureBox").GetComponent<BoxCollider>();
    }

    //-------------------------------------------------
    //  Initialize_Collider()
    //  コライダー初期化
    //-------------------------------------------------
    void Initialize_Collider()
    {
        // テレビカメラのテレビコライダーは個別に閉じる
        ColliderTVDesk.enabled = false;
    }

    //-------------------------------------------------
    //  CameraSceneTop_Collider()
    //  コライダー操作プログラム
    //-------------------------------------------------
    public static void CameraSceneTop_Collider()
    {
        // Restores the room-level view. The top-level furniture colliders are switched on so each
        // can be picked as a whole, and the Sharp collider is switched off, because only the bed
        // view enables it. Call this when the camera returns from any zoomed view.
        ColliderPC.enabled = true;

        ColliderSharp.enabled = false;

        ColliderSofa.enabled = true;

        ColliderRack2.enabled = true;

        ColliderSafe.enabled = true;

        ColliderPicture.enabled = true;

        ColliderBed.enabled = true;

        ColliderMirror.enabled = true;

        // The rack, main table and TV desk each have their own Top method because their child
        // colliders must also be reset. For example, this call turns the rack's doors and answers
        // off again after a visit to the rack view, and turns Rack1 back on after
        // CameraSceneSofa_Collider switched it off.
        CameraSceneTopRack1_Collider();

        CameraSceneTopMainTable_Collider();

        CameraSceneTopTVDisk_Collider();

    }

    //  棚カメラ ************************
    public static void CameraSceneTopRack1_Collider()
    {
        // Top state of the rack: only the rack's own collider is on, and both doors and the three
        // answer colliders (0, 1 and 5) are off.
        ColliderRack1.enabled = true;

        ColliderRack1DoorLeft.enabled = false;

        ColliderRack1DoorRight.enabled = false;

        ColliderRack1DoorLeftAnswer0.enabled = false;

        ColliderRack1DoorLeftAnswer1.enabled = false;

        ColliderRack1DoorLeftAnswer5.enabled = false;
    }
    /// <summary>
    /// Rack view: the rack's own collider is swapped off, and the two doors plus all three answer
    /// colliders are switched on together, so the answers can be selected without going through a
    /// door first.
    /// </summary>
    public static void CamaraSceneRack1_Collider()
    {
        ColliderRack1.enabled = false;

        ColliderRack1DoorLeft.enabled = true;

        ColliderRack1DoorRight.enabled = true;

        ColliderRack1DoorLeftAnswer0.enabled = true;

        ColliderRack1DoorLeftAnswer1.enabled = true;

        ColliderRack1DoorLeftAnswer5.enabled = true;
    }
    /// <summary>
    /// Answer view of the rack: only the three answer colliders stay on, while the rack and both
    /// doors are off, so nothing else on the rack can be hit.
    /// </summary>
    public static void CameraSceneRack1Answers_Collider()
    {
        ColliderRack1.enabled = false;

        ColliderRack1DoorLeft.enabled = false;

        ColliderRack1DoorRight.enabled = false;

        ColliderRack1DoorLeftAnswer0.enabled = true;

        ColliderRack1DoorLeftAnswer1.enabled = true;

        ColliderRack1DoorLeftAnswer5.enabled = true;
    }

    //   テレビカメラ ****************************
    public static void CameraSceneTopTVDisk_Collider()
    {
        // Top state of the TV desk: the desk collider is on, and the TV and both doors are off.
        // The answer colliders behind the doors are not touched here; they are reset on entry to
        // CameraSceneTVDisk_Collider instead.
        ColliderTVDesk.enabled = true;

        ColliderTV.enabled = false;

        ColliderTVDeskDoorLeft.enabled = false;

        ColliderTVDeskDoorRight.enabled = false;
    }
    /// <summary>
    /// Desk view: the desk collider is swapped off for the TV and both doors. Every answer collider
    /// behind the doors, grouped or individual, is reset to off, so each door starts from the same
    /// state whichever door view was used last.
    /// </summary>
    public static void CameraSceneTVDisk_Collider()
    {
        ColliderTVDesk.enabled = false;

        ColliderTV.enabled = true;

        ColliderTVDeskDoorLeft.enabled = true;

        ColliderTVDeskDoorLeftAnswers.enabled = false;

        ColliderTVDeskDoorLeftAnswerB.enabled = false;

        ColliderTVDeskDoorLeftAnswerL.enabled = false;

        ColliderTVDeskDoorLeftAnswerA.enabled = false;

        ColliderTVDeskDoorLeftAnswerM.enabled = false;

        ColliderTVDeskDoorRight.enabled = true;

        ColliderTVDeskDoorRightAnswers.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoC.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoD.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoE.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoF.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoG.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoA.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoB.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoGSharp.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoASharp.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoCSharp.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoDSharp.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoFSharp.enabled = false;
    }
    public static void CameraSceneTV_Collider()
    {
    }

    /// <summary>
    /// First step of the left door view: the door stays on, the single grouped Answers collider is
    /// enabled, and the four letter colliders B, L, A and M are off.
    /// CameraSceneTVDiskDoorLeftAnswers_Collider is the second step.
    /// </summary>
    public static void CameraSceneTVDiskDoorLeft_Collider()
    {
        ColliderTVDeskDoorLeft.enabled = true;

        ColliderTVDeskDoorLeftAnswers.enabled = true;

        ColliderTVDeskDoorLeftAnswerB.enabled = false;

        ColliderTVDeskDoorLeftAnswerL.enabled = false;

        ColliderTVDeskDoorLeftAnswerA.enabled = false;

        ColliderTVDeskDoorLeftAnswerM.enabled = false;
    }
    /// <summary>
    /// Second step on the left door: the door and the grouped collider go off and the four letter
    /// colliders come on, so each letter can be picked on its own.
    /// </summary>
    public static void CameraSceneTVDiskDoorLeftAnswers_Collider()
    {
        ColliderTVDeskDoorLeft.enabled = false;

        ColliderTVDeskDoorLeftAnswers.enabled = false;

        ColliderTVDeskDoorLeftAnswerB.enabled = true;

        ColliderTVDeskDoorLeftAnswerL.enabled = true;

        ColliderTVDeskDoorLeftAnswerA.enabled = true;

        ColliderTVDeskDoorLeftAnswerM.enabled = true;
    }
    /// <summary>
    /// First step of the right door view, following the same pattern as the left door: the door and
    /// the grouped Answers collider are on, and all twelve piano-key colliders are off. The twelve
    /// are seven natural keys C to B plus five sharps.
    /// </summary>
    public static void CameraSceneTVDiskDoorRight_Collider()
    {
        ColliderTVDeskDoorRight.enabled = true;

        ColliderTVDeskDoorRightAnswers.enabled = true;

        ColliderTVDeskDoorRightAnswerPianoC.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoD.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoE.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoF.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoG.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoA.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoB.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoGSharp.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoASharp.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoCSharp.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoDSharp.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoFSharp.enabled = false;
    }
    /// <summary>
    /// Second step on the right door: the door and the grouped collider go off, and all twelve key
    /// colliders come on together.
    /// </summary>
    public static void CameraSceneTVDiskDoorRightAnswers_Collider()
    {
        ColliderTVDeskDoorRight.enabled = false;

        ColliderTVDeskDoorRightAnswers.enabled = false;

        ColliderTVDeskDoorRightAnswerPianoC.enabled = true;

        ColliderTVDeskDoorRightAnswerPianoD.enabled = true;

        ColliderTVDeskDoorRightAnswerPianoE.enabled = true;

        ColliderTVDeskDoorRightAnswerPianoF.enabled = true;

        ColliderTVDeskDoorRightAnswerPianoG.enabled = true;

        ColliderTVDeskDoorRightAnswerPianoA.enabled = true;

        ColliderTVDeskDoorRightAnswerPianoB.enabled = true;

        ColliderTVDeskDoorRightAnswerPianoGSharp.enabled = true;

        ColliderTVDeskDoorRightAnswerPianoASharp.enabled = true;

        ColliderTVDeskDoorRightAnswerPianoCSharp.enabled = true;

        ColliderTVDeskDoorRightAnswerPianoDSharp.enabled = true;

        ColliderTVDeskDoorRightAnswerPianoFSharp.enabled = true;
    }

    //  パソコンカメラ *****************************
    public static void CameraScenePC_Collider()
    {
        // PC view: only the PC collider is switched off, and CameraSceneTop_Collider switches it
        // back on.
        ColliderPC.enabled = false;
    }

    //  メインカメラ ************************ 
    public static void CameraSceneSofa_Collider()
    {
        // The sofa view also switches off the rack collider. Only CameraSceneTopRack1_Collider
        // turns it back on, and CameraSceneTop_Collider calls that method.
        ColliderSofa.enabled = false;

        ColliderRack1.enabled = false;
    }

    public static void CameraSceneRack2_Collider()
    {
        // Rack2 stays off until CameraSceneTop_Collider switches it on again.
        ColliderRack2.enabled = false;
    }

    public static void CameraSceneSafe_Collider()
    {
        // Only the safe's own collider changes here, and CameraSceneTop_Collider restores it; the
        // two dial colliders keep whatever state they already had.
        ColliderSafe.enabled = false;
    }

    public static void CameraSceneSafeDialLeft_Collider()
    {
    }

    public static void CameraSceneSafeDialRight_Collider()
    {
    }

    public static void CameraScenePicture_Collider()
    {
    }

    public static void CameraSceneBed_Collider()
    {
        // Bed view swaps the bed collider for the Sharp collider. This is the only place in the
        // class that turns Sharp on, and CameraSceneTop_Collider turns it off again.
        ColliderBed.enabled = false;

        ColliderSharp.enabled = true;
    }

    //  ベッドカメラ *********************
    public static void CameraSceneSharp_Collider()
    {
        // Reached from the bed view, this leaves both the bed and Sharp off until
        // CameraSceneTop_Collider runs.
        ColliderSharp.enabled = false;
    }

    public static void CameraSceneTopMainTable_Collider()
    {
        // Top state of the main table, called from CameraSceneTop_Collider: the table collider is
        // on and the calculator is off, so only the table as a whole can be picked.
        ColliderMainTable.enabled = true;

        ColliderCalculator.enabled = false;
    }

    /// <summary>
    /// Table view swaps the table collider for the calculator's, making the calculator the only
    /// pickable part of the table group.
    /// </summary>
    public static void CameraSceneMainTable_Collider()
    {
        ColliderMainTable.enabled = false;

        ColliderCalculator.enabled = true;
    }

    public static void CameraSceneMirror_Collider()
    {
        // The mirror collider stays off until CameraSceneTop_Collider switches it on again.
        ColliderMirror.enabled = false;
    }

    public static void CameraSceneSink_Collider()
    {
        ColliderSink.enabled = true;
    }

    public static void CameraSceneCalculator_Collider()
    {
        // Reached from the table view, this leaves both the table and the calculator off.
        // CameraSceneTopMainTable_Collider resets both of them when the camera returns to the top
        // view.
        ColliderCalculator.enabled = false;
    }

    public static void CameraSceneVase_Collider()
    {
    }

    public static void CameraSceneBoltUpLeft_Collider()
    {
    }

    public static void CameraSceneBoltUpRight_Collider()
    {
    }

    public static void CameraSceneBoltUnderLeft_Collider()
    {
    }

    public static void CameraSceneBoltUnderRight_Collider()
    {
    }

    public static void CameraScenePictureBox_Collider()
    {
    }
}
