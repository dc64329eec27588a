/*
 * Holds a fixed camera pose (world position plus rotation) for each viewpoint of a room and
 * switches the main camera between them. OnEnable caches the main camera and three UI buttons in
 * static fields, and Start then fills every pose and puts the camera on the first of six top-level
 * views. Each public static scene method moves the camera passed to it and toggles the buttons:
 * left and right on top views, back only on close-ups. Most of them also ask ColliderControl to
 * set up that view's colliders, record the new view in SceneStatus and play the transition sound
 * on AudioControl's shared source. Many close-up methods copy SceneStatus into TopSceneMemory,
 * whose setter keeps only the six top views, so the last top view survives a chain of close-ups.
 */
using UnityEngine;

/// <summary>
/// All state here is static, so other scripts call the scene methods without an instance, but the
/// static fields are only filled once an instance's OnEnable and Start have run.
/// </summary>
public class CameraScenes : MonoBehaviour
{
    #region カメラのシーン変数
    // メインテーブル周り
    public static Vector3 CameraScene1_Pos { get; private set;} 
    /// <summary>
    /// Each _Pos/_Ang pair is written once in Initialized_ScenePosAng and read by the matching
    /// scene method; until Start runs they hold their default struct values.
    /// </summary>
    public static Quaternion CameraScene1_Ang { get; private set;}
    public static Vector3 CameraScene2_Pos { get; private set; }
    public static Quaternion CameraScene2_Ang { get; private set; }
    public static Vector3 CameraScene3_Pos { get; private set; }
    public static Quaternion CameraScene3_Ang { get; private set; }
    public static Vector3 CameraScene4_Pos { get; private set; }
    public static Quaternion CameraScene4_Ang { get; private set; }
    public static Vector3 CameraScene5_Pos { get; private set; }
    public static Quaternion CameraScene5_Ang { get; private set; }
    public static Vector3 CameraScene6_Pos { get; private set; }
    public static Quaternion CameraScene6_Ang { get; private set; }

    // レック１周り
    public static Vector3 CameraSceneRack1_Pos { get; private set; }
    public static Quaternion CameraSceneRack1_Ang { get; private set; }
    /// <summary>
    /// Has no matching angle: CameraSceneRack1Answers moves only the position and keeps the
    /// rotation the camera already has.
    /// </summary>
    public static Vector3 CameraSceneRack1Answers_Pos { get; private set; }

    // テレビの机周り
    public static Vector3 CameraSceneTV_Pos { get; private set; }
    public static Quaternion CameraSceneTV_Ang { get; private set; }
    public static Vector3 CameraSceneTVDesk_Pos { get; private set; }
    public static Quaternion CameraSceneTVDesk_Ang { get; private set; }
    /// <summary>
    /// The four door and answer positions below also have no angles; their scene methods leave the
    /// camera's rotation as the previous view set it.
    /// </summary>
    public static Vector3 CameraSceneTVDeskDoorLeft_Pos { get; private set; }
    public static Vector3 CameraSceneTVDeskDoorRight_Pos { get; private set; }
    public static Vector3 CameraSceneTVDeskDoorLeftAnswer_Pos { get; private set; }
    public static Vector3 CameraSceneTVDeskDoorRightAnswer_Pos { get; private set; }

    // ＰＣ周り
    public static Vector3 CameraScenePC_Pos { get; private set; }
    public static Quaternion CameraScenePC_Ang { get; private set; }

    // ソファー周り
    public static Vector3 CameraSceneSofa_Pos { get; private set; }
    public static Quaternion CameraSceneSofa_Ang { get; private set; }

    // レック２周り
    public static Vector3 CameraSceneRack2_Pos { get; private set; }
    public static Quaternion CameraSceneRack2_Ang { get; private set; }

    // 金庫周り
    public static Vector3 CameraSceneSafe_Pos { get; private set; }
    public static Quaternion CameraSceneSafe_Ang { get; private set; }
    /// <summary>
    /// Equal in value to the safe view's angle (0, 90, 0), but CameraSceneSafeDial still assigns
    /// it, so the dial view is correct even when reached from a view with another rotation.
    /// </summary>
    public static Vector3 CameraSceneSafeDial_Pos { get; private set; }
    public static Quaternion CameraSceneSafeDial_Ang { get; private set; }

    // 絵周り
    public static Vector3 CameraScenePicture_Pos { get; private set; }
    public static Quaternion CameraScenePicture_Ang { get; private set; }

    // ベット周り
    public static Vector3 CameraSceneBed_Pos { get; private set; }
    public static Quaternion CameraSceneBed_Ang { get; private set; }

    // 鋏周り
    public static Vector3 CameraSceneSharp_Pos { get; private set; }
    public static Quaternion CameraSceneSharp_Ang { get; private set; }

    // メインテーブル周り
    public static Vector3 CameraSceneMainTable_Pos { get; private set; }
    public static Quaternion CameraSceneMainTable_Ang { get; private set; }

    // 鏡周り
    public static Vector3 CameraSceneMirror_Pos { get; private set; }
    public static Quaternion CameraSceneMirror_Ang { get; private set; }

    // シンク周り
    public static Vector3 CameraSceneSink_Pos { get; private set; }
    public static Quaternion CameraSceneSink_Ang { get; private set; }

    // 電卓周り
    public static Vector3 CameraSceneCalculator_Pos { get; private set; }
    public static Quaternion CameraSceneCalculator_Ang { get; private set; }

    // 壺周り
    public static Vector3 CameraSceneVase_Pos { get; private set; }
    public static Quaternion CameraSceneVase_Ang { get; private set; }

    // BoltUpLeft周り
    public static Vector3 CameraSceneBoltUpLeft_Pos { get; private set; }
    public static Quaternion CameraSceneBoltUpLeft_Ang { get; private set; }

    // BoltUpRight周り
    public static Vector3 CameraSceneBoltUpRight_Pos { get; private set; }
    public static Quaternion CameraSceneBoltUpRight_Ang { get; private set; }

    // BoltUnderLeft周り
    public static Vector3 CameraSceneBoltUnderLeft_Pos { get; private set; }
    public static Quaternion CameraSceneBoltUnderLeft_Ang { get; private set; }

    // BoltUnderRight周り
    public static Vector3 CameraSceneBoltUnderRight_Pos { get; private set; }
    public static Quaternion CameraSceneBoltUnderRight_Ang { get; private set; }

    public static Vector3 CameraScenePictureBox_Pos { get; private set; }
    public static Quaternion CameraScenePictureBox_Ang { get; private set; }

    public static Vector3 CameraSceneCodeInput_Pos { get; private set; }
    public static Quaternion CameraSceneCodeInput_Ang { get; private set; }

    public static Vector3 CameraSceneLightSwitch_Pos { get; private set; }
    public static Quaternion CameraSceneLightSwitch_Ang { get; private set; }
    #endregion

    #region 参照シーン

    /// <summary>
    /// Identifies the view the camera is in. Scene1 to Scene6 are the top-level views, the only
    /// ones in which the scene methods show the left and right buttons; every value after them is a
    /// close-up. TopSceneMemory relies on this split.
    /// </summary>
    public enum SceneStatus_r
    {
        // カメラのポジション用の変数
        Scene1, // 1時の方向
        Scene2, // 3時の方向
        Scene3, // 5時の方向
        Scene4, // 7時の方向
        Scene5, // 9時の方向
        Scene6, // 11時の方向
        SceneRack1, // 引き出し１
        SceneRack1Answers,
        SceneTV, // 教科書
        SceneTVDesk, // 教科書机
        SceneTVDeskDoorLeft, // 教科書机左
        SceneTVDeskDoorRight, // 教科書机右
        SceneTVDeskDoorLeftAnswers, // 教科書机左の答え
        SceneTVDeskDoorRightAnswers, // 教科書机右の答え
        ScenePC, // ＰＣ
        SceneSofa, // ソファー
        SceneRack2, // 引き出し２
        SceneSafe, // 金庫
        SceneSafeDial, // 金庫のダイヤル
        ScenePicture, // ピクチャーフレーム
        SceneBed, // ベット
        SceneSharp, // ネックレス
        SceneMainTable, // メインテーブル（ラック付き）
        SceneMirror, // 左スライド鏡
        SceneSink, // シンク
        SceneCalculator, // 電卓
        SceneVase, // 壺
        SceneBoltUpLeft, // 上のボルトの左回し
        SceneBoltUpRight, // 上のボルトの右回し
        SceneBoltUnderLeft, // 下のボルトの左回し
        SceneBoltUnderRight, // 下のボルトの右回し
        ScenePictureBox, // 絵の中身
        SceneCodeInput, // コード入力
        SceneLightSwitch, // 電気つける場所
    }

    // シーンの状態を取得
    public static SceneStatus_r SceneStatus { get; set; } // シーンのステータス

    /// <summary>
    /// Starts at Scene1, so it already holds a top view before any scene method writes to it.
    /// </summary>
    private static SceneStatus_r m_TopSceneMemory = SceneStatus_r.Scene1;
    /// <summary>
    /// Remembers the last top-level view a close-up was opened from. Reading returns the stored
    /// value; writing stores only Scene1 to Scene6. Example: from Scene3, CameraSceneSafe stores
    /// Scene3; CameraSceneSafeDial then tries to store SceneSafe, which is dropped, so Scene3 is
    /// still held.
    /// </summary>
    public static SceneStatus_r TopSceneMemory // カメラのポジションを決定するシーンメモリ
    {
        get
        {
            return m_TopSceneMemory;
        }

        set
        {
            // All six accepted cases perform the same assignment; a new top-level view needs its
            // own case here, or writes of it will be discarded.
            switch (value)
            {
                // 特定のシーンでしか代入できないようにす。
                case SceneStatus_r.Scene1:
                    m_TopSceneMemory = value;
                    break;

                case SceneStatus_r.Scene2:
                    m_TopSceneMemory = value;
                    break;

                case SceneStatus_r.Scene3:
                    m_TopSceneMemory = value;
                    break;

                case SceneStatus_r.Scene4:
                    m_TopSceneMemory = value;
                    break;

                case SceneStatus_r.Scene5:
                    m_TopSceneMemory = value;
                    break;

                case SceneStatus_r.Scene6:
                    m_TopSceneMemory = value;
                    break;


                // Every close-up value lands here and is ignored without error, leaving the
                // previously stored top view in place.
                default:
                    break;
            }
        }
    }
    #endregion

    // メインボタン
    public static GameObject RightButton;
    /// <summary>
    /// Left and right are always switched together: shown by the top-view methods and
    /// InitializeScene, hidden by every close-up method.
    /// </summary>
    public static GameObject LeftButton;

    // サブボタン
    public static GameObject BackButton;

    // メインのカメラ
    public static Camera mainCamera;

    /// <summary>
    /// Unity runs this before Start, so the camera and buttons are cached before InitializeScene
    /// uses them. Camera.main returns the first enabled camera tagged MainCamera, and
    /// GameObject.Find only finds active objects, so the buttons must be active here or their
    /// fields stay null and the later SetActive calls throw. Because the fields are static, each
    /// OnEnable overwrites them.
    /// </summary>
    private void OnEnable()
    {
        mainCamera = Camera.main;
        // The path names the parent MainCanvas and its child; renaming or moving either object in
        // the hierarchy makes Find return null.
        BackButton = GameObject.Find("MainCanvas/BackButton");
        RightButton = GameObject.Find("MainCanvas/RightButton");
        LeftButton = GameObject.Find("MainCanvas/LeftButton");
    }

    // Start is called before the first frame update
    void Start()
    {
        // Must run before InitializeScene, which reads CameraScene1_Pos and CameraScene1_Ang; in
        // the other order the camera would be placed with the default values.
        Initialized_ScenePosAng(); // シーンのポジションと視点の座標の初期化

        // カメラの参照シーン初期化
        InitializeScene(mainCamera);
    }

    // カメラのシーンポジションと角度の初期化
    void Initialized_ScenePosAng()
    {
        // Positions are world coordinates and angles are Euler degrees, which Quaternion.Euler
        // applies in Z, X, Y order. All six top views sit at height 300, so stepping between them
        // changes only the horizontal position and the yaw.
        CameraScene1_Pos = new Vector3(-500.0f, 300.0f, 700.0f);
        // A yaw of -90 turns the camera's forward axis from +Z to -X, so the first view looks
        // along the negative X axis.
        CameraScene1_Ang = Quaternion.Euler(0, -90, 0);
        CameraScene2_Pos = new Vector3(-200.0f, 300.0f, 0.0f);
        // Positive X tilts the view downward: this view looks 10 degrees below the horizon while
        // yawed 45 degrees.
        CameraScene2_Ang = Quaternion.Euler(10, 45, 0);
        CameraScene3_Pos = new Vector3(100.0f, 300.0f, -200.0f);
        CameraScene3_Ang = Quaternion.Euler(0, 65, 0);
        CameraScene4_Pos = new Vector3(200.0f, 300.0f, 200.0f);
        CameraScene4_Ang = Quaternion.Euler(0, 125, 0);
        CameraScene5_Pos = new Vector3(-400.0f, 300.0f, 400.0f);
        CameraScene5_Ang = Quaternion.Euler(0, 155, 0);
        CameraScene6_Pos = new Vector3(500.0f, 300.0f, 100.0f);
        CameraScene6_Ang = Quaternion.Euler(0, 245, 0);

        // An angle of (0, 0, 0) faces +Z; CameraSceneRack1Answers later moves to the answers
        // position without changing this rotation.
        CameraSceneRack1_Pos = new Vector3(846.0f, 200.0f, 300.0f);
        CameraSceneRack1_Ang = Quaternion.Euler(0, 0, 0);
        CameraSceneRack1Answers_Pos = new Vector3(776.0f, 200.0f, 700.0f);

        CameraSceneTV_Pos = new Vector3(55.0f, 360.0f, -70.0f);
        CameraSceneTV_Ang = Quaternion.Euler(0, 180, 0);
        CameraSceneTVDesk_Pos = new Vector3(55.0f, 300.0f, 300.0f);
        CameraSceneTVDesk_Ang = Quaternion.Euler(0, 180, 0);
        // These four positions lower the camera to 120 to 130 units; their methods keep whatever
        // rotation the previous view set.
        CameraSceneTVDeskDoorLeft_Pos = new Vector3(220.0f, 120.0f, -300.0f);
        CameraSceneTVDeskDoorRight_Pos = new Vector3(-110.0f, 120.0f, -300.0f);
        CameraSceneTVDeskDoorLeftAnswer_Pos = new Vector3(223.0f, 130.0f, -480.0f);
        CameraSceneTVDeskDoorRightAnswer_Pos = new Vector3(-110.0f, 130.0f, -500.0f);

        CameraScenePC_Pos = new Vector3(350.0f, 200.0f, 550.0f);
        CameraScenePC_Ang = Quaternion.Euler(10, 180, 0);

        CameraSceneSofa_Pos = new Vector3(-50.0f, 300.0f, 400.0f);
        CameraSceneSofa_Ang = Quaternion.Euler(20, 40, 0);

        CameraSceneRack2_Pos = new Vector3(500.0f, 250.0f, 520.0f);
        CameraSceneRack2_Ang = Quaternion.Euler(0, 90, 0);

        CameraSceneSafe_Pos = new Vector3(800.0f, 150.0f, 110.0f);
        CameraSceneSafe_Ang = Quaternion.Euler(0, 90, 0);
        // Same yaw as the safe view, which faces +X, but 300 units further along +X (800 to 1100),
        // 10 higher and 5 units to the side, so the dial view moves straight toward the safe.
        CameraSceneSafeDial_Pos = new Vector3(1100.0f, 160.0f, 105.0f);
        CameraSceneSafeDial_Ang = Quaternion.Euler(0, 90, 0);

        CameraScenePicture_Pos = new Vector3(800.0f, 450.0f, -300.0f);
        CameraScenePicture_Ang = Quaternion.Euler(0, 90, 0);

        CameraSceneBed_Pos = new Vector3(400.0f, 600.0f, -100.0f);
        CameraSceneBed_Ang = Quaternion.Euler(25, 120, 0);

        CameraSceneSharp_Pos = new Vector3(525.0f, 140.0f, -670.0f);
        CameraSceneSharp_Ang = Quaternion.Euler(0, 180, 0);
        CameraSceneMainTable_Pos = new Vector3(-660.0f, 550.0f, 300.0f);
        CameraSceneMainTable_Ang = Quaternion.Euler(20, 180, 0);

        CameraSceneMirror_Pos = new Vector3(-1000.0f, 450.0f, -283.0f);
        CameraSceneMirror_Ang = Quaternion.Euler(0, -90, 0);

        CameraSceneSink_Pos = new Vector3(-1100.0f, 500.0f, -283.0f);
        // Pitch 45 looks halfway between level and straight down.
        CameraSceneSink_Ang = Quaternion.Euler(45, -90, 0);

        CameraSceneCalculator_Pos = new Vector3(-638.0f, 320.0f, -500.0f);
        // Pitch 90 points the camera straight down; with yaw -180 the top of the screen points
        // along -Z.
        CameraSceneCalculator_Ang = Quaternion.Euler(90, -180, 0);

        CameraSceneVase_Pos = new Vector3(-710.0f, 390.0f, -400.0f);
        CameraSceneVase_Ang = Quaternion.Euler(0, -180, 0);

        // The four bolt views share yaw 90 and X 1400 and form a grid: Y 540 or 315 for upper and
        // lower, Z -135 or -463 for left and right.
        CameraSceneBoltUpLeft_Pos = new Vector3(1400.0f, 540.0f, -135.0f);
        CameraSceneBoltUpLeft_Ang = Quaternion.Euler(0, 90, 0);
        CameraSceneBoltUpRight_Pos = new Vector3(1400.0f, 540.0f, -463.0f);
        CameraSceneBoltUpRight_Ang = Quaternion.Euler(0, 90, 0);

        CameraSceneBoltUnderLeft_Pos = new Vector3(1400.0f, 315.0f, -135.0f);
        CameraSceneBoltUnderLeft_Ang = Quaternion.Euler(0, 90, 0);
        CameraSceneBoltUnderRight_Pos = new Vector3(1400.0f, 315.0f, -463.0f);
        CameraSceneBoltUnderRight_Ang = Quaternion.Euler(0, 90, 0);

        CameraScenePictureBox_Pos = new Vector3(1300.0f, 400.0f, -282.0f);
        CameraScenePictureBox_Ang = Quaternion.Euler(0, 90, 0);

        CameraSceneCodeInput_Pos = new Vector3(-1320.0f, 254.0f, 791.5f);
        CameraSceneCodeInput_Ang = Quaternion.Euler(0, -90, 0);

        CameraSceneLightSwitch_Pos = new Vector3(-1200.0f, 270.0f, 480.0f);
        CameraSceneLightSwitch_Ang = Quaternion.Euler(0, -90, 0);
    }
    // カメラの初期化
    public static void InitializeScene(Camera mainCamera)
    {
        // Sets the same camera pose, button state, colliders and status as CameraScene1, but plays
        // no sound and leaves TopSceneMemory at its initial Scene1, so the game opens silently on
        // the first view. The parameter shadows the static mainCamera field; this and every scene
        // method act only on the camera passed in.
        mainCamera.transform.position = CameraScene1_Pos;
        mainCamera.transform.rotation = CameraScene1_Ang;

        // ボタン制御
        RightButton.SetActive(true);
        LeftButton.SetActive(true);
        BackButton.SetActive(false);

        // All six top-view methods make this same call.
        ColliderControl.CameraSceneTop_Collider(); // カメラTopのコライダーを取る

        // シーン状態をカメラポジ１に配置
        SceneStatus = SceneStatus_r.Scene1;
    }

    // 以下はシーンのカメラアングルを各関数に記載
    // ○ボタンで押した際の推移用


    public static void CameraScene1(Camera mainCamera)
    {
        // Plain top view: unlike CameraScene2 to CameraScene4 it resets no objects, and like every
        // top-view method it does not write TopSceneMemory.
        mainCamera.transform.position = CameraScene1_Pos;
        mainCamera.transform.rotation = CameraScene1_Ang;

        // ボタン制御
        RightButton.SetActive(true);
        LeftButton.SetActive(true);
        BackButton.SetActive(false);

        ColliderControl.CameraSceneTop_Collider(); // カメラTopのコライダーを取る

        // シーン状態をカメラポジ１に配置
        SceneStatus = SceneStatus_r.Scene1;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        // The clip is assigned just before Play, so every transition starts the transition sound
        // from the beginning on the shared source.
        AudioControl.audioSource.Play();
    }

    public static void CameraScene2(Camera mainCamera)
    {
        // Besides moving the camera, puts the PC and both rack-1 doors back to the values stored
        // in InitializePosition, so changes made to them in close-ups are undone whenever this
        // view is entered.
        mainCamera.transform.position = CameraScene2_Pos;
        mainCamera.transform.rotation = CameraScene2_Ang;

        // 引き出し１に使うオブジェクトのアングルを初期化を行う
        FindObject.objectPC.transform.position = InitializePosition.ipPC; // ＰＣの置き位置
        // Doors are taken by child index, so the rack's first two children in the hierarchy must
        // stay in this order.
        FindObject.objectRack1.transform.GetChild(0).rotation = InitializePosition.iaRack1DoorLeft; // 左側
        FindObject.objectRack1.transform.GetChild(1).rotation = InitializePosition.iaRack1DoorRight; // 右側

        // ボタン制御
        RightButton.SetActive(true);
        LeftButton.SetActive(true);
        BackButton.SetActive(false);

        ColliderControl.CameraSceneTop_Collider(); // カメラTopのコライダーを取る

        // シーン状態をカメラポジ２に配置
        SceneStatus = SceneStatus_r.Scene2;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraScene3(Camera mainCamera)
    {
        // Restores only child 1 of the safe; its other children keep their current state.
        mainCamera.transform.position = CameraScene3_Pos;
        mainCamera.transform.rotation = CameraScene3_Ang;
        // 金庫に使うオブジェクトのアングルを初期化を行う
        FindObject.objectSafe.transform.GetChild(1).rotation = InitializePosition.iaSafeDoor;

        // ボタン制御
        RightButton.SetActive(true);
        LeftButton.SetActive(true);
        BackButton.SetActive(false);

        ColliderControl.CameraSceneTop_Collider(); // カメラTopのコライダーを取る

        // シーン状態をカメラポジ３に配置
        SceneStatus = SceneStatus_r.Scene3;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraScene4(Camera mainCamera)
    {
        // Restores the picture's position here, so a picture moved in its close-up returns when
        // this view is entered.
        mainCamera.transform.position = CameraScene4_Pos;
        mainCamera.transform.rotation = CameraScene4_Ang;

        // 掛け絵に使うオブジェクトのアングルを初期化を行う
        FindObject.objectPicture.transform.position = InitializePosition.ipPicture; // 絵の置き位置
        // Children 3 and 4 of the bed receive both the pillow positions and rotations, so a pillow
        // that was moved or turned returns fully.
        FindObject.objectBed.transform.GetChild(3).position = InitializePosition.ipPillowLeft;
        FindObject.objectBed.transform.GetChild(4).position = InitializePosition.ipPillowRight;
        FindObject.objectBed.transform.GetChild(3).rotation = InitializePosition.iaPillowLeft;
        FindObject.objectBed.transform.GetChild(4).rotation = InitializePosition.iaPillowRight;

        // ボタン制御
        RightButton.SetActive(true);
        LeftButton.SetActive(true);
        BackButton.SetActive(false);

        ColliderControl.CameraSceneTop_Collider(); // カメラTopのコライダーを取る

        // シーン状態をカメラポジ４に配置
        SceneStatus = SceneStatus_r.Scene4;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraScene5(Camera mainCamera)
    {
        // Like CameraScene1, this only moves the camera and sets the shared top-view state.
        mainCamera.transform.position = CameraScene5_Pos;
        mainCamera.transform.rotation = CameraScene5_Ang;

        // ボタン制御
        RightButton.SetActive(true);
        LeftButton.SetActive(true);
        BackButton.SetActive(false);

        ColliderControl.CameraSceneTop_Collider(); // カメラTopのコライダーを取る

        // シーン状態をカメラポジ５に配置
        SceneStatus = SceneStatus_r.Scene5;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraScene6(Camera mainCamera)
    {
        // Same steps as CameraScene5 with the sixth pose.
        mainCamera.transform.position = CameraScene6_Pos;
        mainCamera.transform.rotation = CameraScene6_Ang;

        // ボタン制御
        RightButton.SetActive(true);
        LeftButton.SetActive(true);
        BackButton.SetActive(false);

        ColliderControl.CameraSceneTop_Collider(); // カメラTopのコライダーを取る

        // シーン状態をカメラポジ６に配置
        SceneStatus = SceneStatus_r.Scene6;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneRack1(Camera mainCamera)
    {
        // Close-up pattern: hide left and right, show back, set colliders, then save the current
        // SceneStatus as the top view before overwriting it.
        mainCamera.transform.position = CameraSceneRack1_Pos;
        mainCamera.transform.rotation = CameraSceneRack1_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CamaraSceneRack1_Collider();

        // Must come before the SceneStatus update below; after it, the value written would be
        // SceneRack1, which the setter drops, and TopSceneMemory would keep an older top view.
        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneRack1;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneRack1Answers(Camera mainCamera)
    {
        // Moves only the position, so the camera keeps the rotation it had; entered from the
        // rack-1 view that is (0, 0, 0). TopSceneMemory is not written, so the top view saved on
        // entering rack 1 stays.
        mainCamera.transform.position = CameraSceneRack1Answers_Pos;
        // 角度はそのまま
        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CameraSceneRack1Answers_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneRack1Answers;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneTVDesk(Camera mainCamera)
    {
        // Resets both desk doors by child index, as CameraScene2 does for rack 1. After the status
        // update it also turns the TV screen black, reaching its Image through the desk's child
        // indexes 2, 5, 0, 0, and deactivates objectMainDoorNumber_2; both happen on every entry,
        // so the screen and that object are cleared each time this view opens.
        mainCamera.transform.position = CameraSceneTVDesk_Pos;
        mainCamera.transform.rotation = CameraSceneTVDesk_Ang;
        // テレビ机に使うオブジェクトのアングルを初期化を行う
        FindObject.objectTVDesk.transform.GetChild(0).rotation = InitializePosition.iaTVDeskDoorLeft;
        FindObject.objectTVDesk.transform.GetChild(1).rotation = InitializePosition.iaTVDeskDoorRight;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CameraSceneTVDisk_Collider();

        // Saved before SceneStatus changes, as in CameraSceneRack1.
        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneTVDesk;

        // テレビ消す
        FindObject.objectTVDesk.transform.GetChild(2).GetChild(5).GetChild(0).GetChild(0).GetComponent<UnityEngine.UI.Image>().color = Color.black;

        // 最後に電気消す
        FindObject.objectMainDoorNumber_2.SetActive(false);

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }


    public static void CameraSceneTV(Camera mainCamera)
    {
        // Position-only move: entered from the desk view the rotation stays at yaw 180 and the
        // camera goes 60 up and 370 toward -Z, from (55, 300, 300) to (55, 360, -70).
        // TopSceneMemory is not written.
        mainCamera.transform.position = CameraSceneTV_Pos;
        // 角度はそのまま

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CameraSceneTV_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneTV;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneTVDeskDoorLeft(Camera mainCamera)
    {
        // Position-only move; the rotation and TopSceneMemory are both left as the previous view
        // had them.
        mainCamera.transform.position = CameraSceneTVDeskDoorLeft_Pos;
        // 視点はそのまま

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CameraSceneTVDiskDoorLeft_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneTVDeskDoorLeft;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneTVDeskDoorRight(Camera mainCamera)
    {
        // Mirrors the left-door method with the right-door position and collider call.
        mainCamera.transform.position = CameraSceneTVDeskDoorRight_Pos;
        // 視点はそのまま

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CameraSceneTVDiskDoorRight_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneTVDeskDoorRight;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneTVDeskDoorLeftAnswers(Camera mainCamera)
    {
        // From the left-door position (220, 120, -300) this moves to (223, 130, -480): 180 further
        // toward -Z and 10 higher, with the rotation unchanged.
        mainCamera.transform.position = CameraSceneTVDeskDoorLeftAnswer_Pos;
        // 視点はそのまま

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CameraSceneTVDiskDoorLeftAnswers_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneTVDeskDoorLeftAnswers;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneTVDeskDoorRightAnswers(Camera mainCamera)
    {
        // From the right-door position (-110, 120, -300) this moves to (-110, 130, -500): 200
        // further toward -Z and 10 higher, with the rotation unchanged.
        mainCamera.transform.position = CameraSceneTVDeskDoorRightAnswer_Pos;
        // 視点はそのまま

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CameraSceneTVDiskDoorRightAnswers_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneTVDeskDoorRightAnswers;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraScenePC(Camera mainCamera)
    {
        // Makes no ColliderControl call, so the colliders stay as the previous view configured
        // them.
        mainCamera.transform.position = CameraScenePC_Pos;
        mainCamera.transform.rotation = CameraScenePC_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        // シーン状態を更新
        SceneStatus = SceneStatus_r.ScenePC;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneSofa(Camera mainCamera)
    {
        // Here TopSceneMemory is written before the collider call rather than after it, but both
        // still come before the SceneStatus update.
        mainCamera.transform.position = CameraSceneSofa_Pos;
        mainCamera.transform.rotation = CameraSceneSofa_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        ColliderControl.CameraSceneSofa_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneSofa;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneRack2(Camera mainCamera)
    {
        // Same close-up steps as CameraSceneSofa with the rack-2 pose and collider call.
        mainCamera.transform.position = CameraSceneRack2_Pos;
        mainCamera.transform.rotation = CameraSceneRack2_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        ColliderControl.CameraSceneRack2_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneRack2;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneSafe(Camera mainCamera)
    {
        // Unlike CameraScene3, this does not touch the safe door, so the door keeps its state
        // until the camera returns to Scene3.
        mainCamera.transform.position = CameraSceneSafe_Pos;
        mainCamera.transform.rotation = CameraSceneSafe_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        ColliderControl.CameraSceneSafe_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneSafe;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneSafeDial(Camera mainCamera)
    {
        // Writes SceneStatus to TopSceneMemory like other close-ups, but when the current status
        // is SceneSafe the setter ignores it, keeping the top view saved on entering the safe.
        mainCamera.transform.position = CameraSceneSafeDial_Pos;
        mainCamera.transform.rotation = CameraSceneSafeDial_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        // This view sets up colliders for both sides of the dial; every other view makes at most
        // one collider call.
        ColliderControl.CameraSceneSafeDialLeft_Collider();
        ColliderControl.CameraSceneSafeDialRight_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneSafeDial;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraScenePicture(Camera mainCamera)
    {
        // Close-up that saves the top view; the picture's position is restored only by
        // CameraScene4.
        mainCamera.transform.position = CameraScenePicture_Pos;
        mainCamera.transform.rotation = CameraScenePicture_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        ColliderControl.CameraScenePicture_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.ScenePicture;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneBed(Camera mainCamera)
    {
        // Height 600 with pitch 25 is the highest viewpoint in the table; pillows changed from
        // here are restored by CameraScene4.
        mainCamera.transform.position = CameraSceneBed_Pos;
        mainCamera.transform.rotation = CameraSceneBed_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        ColliderControl.CameraSceneBed_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneBed;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneSharp(Camera mainCamera)
    {
        // Standard close-up: saves the top view, sets colliders, then switches the status to
        // SceneSharp.
        mainCamera.transform.position = CameraSceneSharp_Pos;
        mainCamera.transform.rotation = CameraSceneSharp_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        ColliderControl.CameraSceneSharp_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneSharp;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneMainTable(Camera mainCamera)
    {
        // Standard close-up with the main-table pose, looking 20 degrees down from height 550.
        mainCamera.transform.position = CameraSceneMainTable_Pos;
        mainCamera.transform.rotation = CameraSceneMainTable_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        ColliderControl.CameraSceneMainTable_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneMainTable;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneMirror(Camera mainCamera)
    {
        // Standard close-up facing -X, the same direction as the first top view.
        mainCamera.transform.position = CameraSceneMirror_Pos;
        mainCamera.transform.rotation = CameraSceneMirror_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        ColliderControl.CameraSceneMirror_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneMirror;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneSink(Camera mainCamera)
    {
        // Standard close-up; the 45-degree pitch set in the pose table makes it look well below
        // the horizon.
        mainCamera.transform.position = CameraSceneSink_Pos;
        mainCamera.transform.rotation = CameraSceneSink_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        ColliderControl.CameraSceneSink_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneSink;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneCalculator(Camera mainCamera)
    {
        // Leaves TopSceneMemory unwritten, so the top view saved before this view is kept.
        mainCamera.transform.position = CameraSceneCalculator_Pos;
        mainCamera.transform.rotation = CameraSceneCalculator_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CameraSceneCalculator_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneCalculator;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneVase(Camera mainCamera)
    {
        // Like CameraSceneCalculator, sets colliders and status but does not write TopSceneMemory.
        mainCamera.transform.position = CameraSceneVase_Pos;
        mainCamera.transform.rotation = CameraSceneVase_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CameraSceneVase_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneVase;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneBoltUpLeft(Camera mainCamera)
    {
        // The four bolt methods differ only in pose, collider call and status; none writes
        // TopSceneMemory.
        mainCamera.transform.position = CameraSceneBoltUpLeft_Pos;
        mainCamera.transform.rotation = CameraSceneBoltUpLeft_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CameraSceneBoltUpLeft_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneBoltUpLeft;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneBoltUpRight(Camera mainCamera)
    {
        // Upper bolt, right side of the grid: Z -463 instead of -135.
        mainCamera.transform.position = CameraSceneBoltUpRight_Pos;
        mainCamera.transform.rotation = CameraSceneBoltUpRight_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CameraSceneBoltUpRight_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneBoltUpRight;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneBoltUnderLeft(Camera mainCamera)
    {
        // Lower bolt, left side: Y 315 instead of 540.
        mainCamera.transform.position = CameraSceneBoltUnderLeft_Pos;
        mainCamera.transform.rotation = CameraSceneBoltUnderLeft_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CameraSceneBoltUnderLeft_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneBoltUnderLeft;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneBoltUnderRight(Camera mainCamera)
    {
        // Lower bolt, right side: Y 315 and Z -463.
        mainCamera.transform.position = CameraSceneBoltUnderRight_Pos;
        mainCamera.transform.rotation = CameraSceneBoltUnderRight_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        ColliderControl.CameraSceneBoltUnderRight_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneBoltUnderRight;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }


    public static void CameraScenePictureBox(Camera mainCamera)
    {
        // Saves the top view like other close-ups; if the current status is a close-up, such as a
        // bolt view, the write is dropped and the earlier top view remains.
        mainCamera.transform.position = CameraScenePictureBox_Pos;
        mainCamera.transform.rotation = CameraScenePictureBox_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus ; // 前のシーンを記憶する。

        ColliderControl.CameraScenePictureBox_Collider();

        // シーン状態を更新
        SceneStatus = SceneStatus_r.ScenePictureBox;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneCodeInput(Camera mainCamera)
    {
        // Makes no ColliderControl call, like CameraScenePC and CameraSceneLightSwitch.
        mainCamera.transform.position = CameraSceneCodeInput_Pos;
        mainCamera.transform.rotation = CameraSceneCodeInput_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneCodeInput;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

    public static void CameraSceneLightSwitch(Camera mainCamera)
    {
        // Last close-up; yaw -90 makes it face -X, like the first top view and the code-input
        // view.
        mainCamera.transform.position = CameraSceneLightSwitch_Pos;
        mainCamera.transform.rotation = CameraSceneLightSwitch_Ang;

        // ボタン制御
        RightButton.SetActive(false);
        LeftButton.SetActive(false);
        BackButton.SetActive(true);

        TopSceneMemory = SceneStatus; // 前のシーンを記憶する。

        // シーン状態を更新
        SceneStatus = SceneStatus_r.SceneLightSwitch;

        // SE
        AudioControl.audioSource.clip = AudioControl.CameraTransitionSE;
        AudioControl.audioSource.Play();
    }

}
