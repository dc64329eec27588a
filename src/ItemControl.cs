/*
 * Keeps the four item-box slots, the focused slot and the tapped item as static state, together
 * with static references to scene UI, 3D item objects, textures and fixed positions, so other
 * scripts can use them without an instance. OnEnable must run first: it looks up every scene
 * object and loads the textures that the slot setters and GetItemProperty need. Start then loads
 * the saved slot contents through the Item1–Item4 setters, and each setter redraws its slot image
 * and passes the value to DataSaveLoad. FocusItemName maps the focused slot to the item it holds,
 * and SetCameraPosition and BackItemAngle use it to drive the extended item view.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemControl : MonoBehaviour
{
    /// <summary>
    /// ItemFocus_OFF finds a slot object by the member name, and ItemControlButton parses the
    /// clicked object's name back into this enum, so these names must stay identical to the slot
    /// GameObject names.
    /// </summary>
    public enum Item_r
    {
        None,
        Item1,
        Item2,
        Item3,
        Item4
    }

    /// <summary>
    /// The slot that is currently selected, or None when no slot is selected.
    /// </summary>
    public static Item_r ItemFocus { get; set; }
    /// <summary>
    /// The item held in a slot; None means the slot is empty.
    /// </summary>
    public enum ItemName_r
    {
        None,
        Cube,
        Screwdriver,
        Vase,
        LightSwitch
    }

    /// <summary>
    /// The scene item tapped last and waiting in ItemGetDialog; ItemControlButton.OKButton_Click
    /// copies it into the first empty slot.
    /// </summary>
    public static ItemName_r TapItemName { get; set; }

    /// <summary>
    /// White tints a filled slot and grey tints an empty one; black and red are the outline colours
    /// for an unfocused and a focused slot, and ItemControlButton treats a red outline as "already
    /// focused".
    /// </summary>
    private static Color ColorWhite = new Color32(245, 245, 245, 255);
    private static Color ColorGrey = new Color32(204, 204, 204, 255);
    public static Color ColorBlack = new Color32(0, 0, 0, 100);
    public static Color ColorRed = new Color32(245, 0, 0, 150);
    public static Vector2 LineWidthNormal = new Vector2(2f, 2f);
    public static Vector2 LineWidthSelect = new Vector2(3f, 3f);

    /// <summary>
    /// Assigned in OnEnable; the slot setters write to these, so a setter used before OnEnable has
    /// run has no Image to draw on.
    /// </summary>
    public static Image ImageItem1;
    public static Image ImageItem2;
    public static Image ImageItem3;
    public static Image ImageItem4;


    public static GameObject ObjectScrewdriver;
    public static GameObject ObjectVase;
    public static GameObject ObjectLightSwitch;

    public static Camera subCamera;

    public static GameObject InitializeImage;
    public static GameObject InputInvalidImage;

    public static GameObject ItemExtendPanel;
    public static GameObject HintPanel;
    public static GameObject ToDoPanel;
    public static GameObject SettingPanel;
    public static GameObject ClearPanel;

    public static GameObject ItemGetDialog;
    public static GameObject VaseWaterDialog;
    public static GameObject BoltDialog;
    public static GameObject LightSwitchSetDialog;
    public static GameObject LightSwitchDialog;
    public static GameObject HomeDialog;
    public static GameObject HintDialog;

    public static GameObject AndroidReviewDialog;

    public static Texture2D ImageScrewdriver;
    public static Texture2D ImageLightSwitch;
    public static Texture2D ImageCube;
    public static Texture2D ImageVase;


    /// <summary>
    /// The ItemBox positions sit far from the room at x 4000, 4500 and 5000, the same x values
    /// SetCameraPosition uses. For example, the screwdriver at (4000, 0, 50) is seen by the sub
    /// camera at (4000, 0, -100), 150 units in front of it along z.
    /// </summary>
    public static Vector3 ScrewdriverPosition;
    public static Vector3 ScrewdriverItemBoxPosition;
    public static Quaternion ScrewdriverItemBoxAngle;
    public static Vector3 VasePosition;
    public static Vector3 VaseItemBoxPosition;
    public static Quaternion VaseItemBoxAngle;
    public static Vector3 LightSwitchPosition;
    public static Vector3 LightSwitchItemBoxPosition;
    public static Quaternion LightSwitchItemBoxAngle;
    public static Vector3 LightSwitchSetPosition;
    public static Quaternion LightSwitchSetAngle;

    /// <summary>
    /// All slots start empty until Start loads the saved values.
    /// </summary>
    private static ItemName_r m_Item1 = ItemName_r.None;
    private static ItemName_r m_Item2 = ItemName_r.None;
    private static ItemName_r m_Item3 = ItemName_r.None;
    private static ItemName_r m_Item4 = ItemName_r.None;

    /// <summary>
    /// Holds the last value FocusItemName worked out; the getter refreshes it on every read.
    /// </summary>
    private static ItemName_r m_FocusItemName;

    //Setter
    //Item1にItemName要素を代入してGetItemProperty()とDataSaveLoad.Saveitem1()を自動実行
    public static ItemName_r Item1
    {
        get
        {
            return m_Item1;
        }
        // Order: the slot image is redrawn first, then the value goes to DataSaveLoad, and only
        // then is the backing field stored. If redrawing throws, nothing is saved or stored.
        set
        {

            GetItemProperty(value, ImageItem1);
            DataSaveLoad.Saveitem1(value);
            m_Item1 = value;
        }
    }
    //Item2にItemName要素を代入してGetItemProperty()とDataSaveLoad.Saveitem2()を自動実行
    public static ItemName_r Item2
    {
        get
        {
            return m_Item2;
        }
        set
        {
            GetItemProperty(value, ImageItem2);
            DataSaveLoad.Saveitem2(value);
            m_Item2 = value;
        }
    }
    //Item3にItemName要素を代入してGetItemProperty()とDataSaveLoad.Saveitem3()を自動実行
    public static ItemName_r Item3
    {
        get
        {
            return m_Item3;
        }
        set
        {
            GetItemProperty(value, ImageItem3);
            DataSaveLoad.Saveitem3(value);
            m_Item3 = value;
        }
    }

    //Item4にItemName要素を代入してGetItemProperty()とDataSaveLoad.Saveitem4()を自動実行
    public static ItemName_r Item4
    {
        get
        {
            return m_Item4;
        }
        set
        {
            GetItemProperty(value, ImageItem4);
            DataSaveLoad.Saveitem4(value);
            m_Item4 = value;
        }
    }
    /// <summary>
    /// Worked out from ItemFocus on every read, so it follows later slot changes. For example, with
    /// ItemFocus = Item2 and Item2 holding Vase, it returns Vase. After Item_Delete it returns None
    /// for that slot.
    /// </summary>
    public static ItemName_r FocusItemName
    {
        get
        {
            switch (ItemFocus)
            {
                case Item_r.None:
                    m_FocusItemName = ItemName_r.None;
                    break;
                case Item_r.Item1:
                    m_FocusItemName = Item1;
                    break;
                case Item_r.Item2:
                    m_FocusItemName = Item2;
                    break;
                case Item_r.Item3:
                    m_FocusItemName = Item3;
                    break;
                case Item_r.Item4:
                    m_FocusItemName = Item4;
                    break;
            }
            return m_FocusItemName;
        }
    }

    //アイテム消去
    public static void Item_Delete(Item_r itemfocus)
    {
        // The outline is reset before the slot is emptied. Setting the slot to None goes through
        // its setter, so the slot turns grey and the empty value is saved. ItemFocus itself is
        // left unchanged.
        ItemFocus_OFF(itemfocus);
        switch (itemfocus)
        {
            case Item_r.Item1:
                Item1 = ItemName_r.None;
                break;
            case Item_r.Item2:
                Item2 = ItemName_r.None;
                break;
            case Item_r.Item3:
                Item3 = ItemName_r.None;
                break;
            case Item_r.Item4:
                Item4 = ItemName_r.None;
                break;
        }
    }
    //アイテムフォーカスを消す処理
		public static void ItemFocus_OFF(Item_r itemfocus)
	    {
	        // Enum.GetName gives "Item1".."Item4", which must be the name of a scene object that
	        // has an Outline; the outline goes back to black at width 2.
	        var ItemName = System.Enum.GetName(typeof(Item_r), itemfocus);
	        var focus = GameObject.Find(ItemName).GetComponent<Outline>();
	        focus.effectColor = ItemControl.ColorBlack;
	        focus.effectDistance = ItemControl.LineWidthNormal;
	    }
    //カメラ座標をセット
    public static Vector3 SetCameraPosition()
    {
        // Returns a point 100 units in front of the focused item's ItemBox position. For example,
        // Vase gives (4500, 0, -100). None and Cube keep the origin.
        Vector3 position = new Vector3(0f, 0f, 0f);
        switch (FocusItemName)
        {
            case ItemName_r.None:
            case ItemName_r.Cube:
                break;
            case ItemName_r.Screwdriver:
                position = new Vector3(4000f, 0f, -100f);
                break;
            case ItemName_r.Vase:
                position = new Vector3(4500f, 0f, -100f);
                break;
            case ItemName_r.LightSwitch:
                position = new Vector3(5000f, 0f, -100f);
                break;
        }
        return position;
    }
    //カメラを元に戻す処理
    public static Vector3 BackCameraPosition()
    {
        // The same fixed resting point for the sub camera, whichever item was shown.
        Vector3 position = new Vector3(4000f, 1000f, -1000f);
        return position;
    }
    //アイテムを角度を元に戻す処理

    public static void BackItemAngle()
    {
        // Only the rotation is restored, so the item's spin in the extended view is undone while
        // its ItemBox position stays. None and Cube have no 3D object here.
        switch (FocusItemName)
        {
            case ItemName_r.None:
            case ItemName_r.Cube:
                break;
            case ItemName_r.Screwdriver:
                ObjectScrewdriver.transform.rotation = ScrewdriverItemBoxAngle;
                break;

            case ItemName_r.Vase:
                ObjectVase.transform.rotation = VaseItemBoxAngle;
                break;

            case ItemName_r.LightSwitch:
                // For the light switch the model being moved is child 1 of its first child, the
                // same transform GetItemProperty places.
                ObjectLightSwitch.transform.GetChild(0).GetChild(1).rotation = LightSwitchItemBoxAngle;
                break;
        }
    }

    //アイテムによってアイテムボックスの表示を変える処理
    public static void GetItemProperty(ItemName_r itemName, Image imageItem)
    {
        // None greys the slot and removes its sprite. Each other item tints the slot white and
        // builds a new sprite from its whole texture. Screwdriver, Vase and LightSwitch also move
        // their 3D object to its ItemBox position and angle. Cube has no 3D object and only gets a
        // sprite.
        switch (itemName)
        {
            case ItemName_r.None:
                imageItem.color = ColorGrey;
                imageItem.sprite = null;
                break;

            case ItemName_r.Cube:
                imageItem.color = ColorWhite;
                // The Rect covers the whole texture, and Vector2.zero puts the sprite's pivot at
                // its bottom-left corner.
                imageItem.sprite = Sprite.Create(ImageCube, new Rect(0, 0, ImageCube.width, ImageCube.height), Vector2.zero);
                break;

            case ItemName_r.Screwdriver:
                ObjectScrewdriver.transform.position = ScrewdriverItemBoxPosition;
                ObjectScrewdriver.transform.rotation = ScrewdriverItemBoxAngle;
                imageItem.color = ColorWhite;
                imageItem.sprite = Sprite.Create(ImageScrewdriver, new Rect(0, 0, ImageScrewdriver.width, ImageScrewdriver.height), Vector2.zero);
                break;

            case ItemName_r.Vase:
                ObjectVase.transform.position = VaseItemBoxPosition;
                ObjectVase.transform.rotation = VaseItemBoxAngle;
                imageItem.color = ColorWhite;
                imageItem.sprite = Sprite.Create(ImageVase, new Rect(0, 0, ImageVase.width, ImageVase.height), Vector2.zero);
                break;

            case ItemName_r.LightSwitch:
                // Child 1 of the first child is the loose switch model; Start and
                // LightSwitch.OKButton_Click swap it against child 0 once the switch is fitted.
                ObjectLightSwitch.transform.GetChild(0).GetChild(1).position = LightSwitchItemBoxPosition;
                ObjectLightSwitch.transform.GetChild(0).GetChild(1).rotation = LightSwitchItemBoxAngle;
                imageItem.color = ColorWhite;
                imageItem.sprite = Sprite.Create(ImageLightSwitch, new Rect(0, 0, ImageLightSwitch.width, ImageLightSwitch.height), Vector2.zero);
                break;
        }
    }


    /// <summary>
    /// GameObject.Find returns only active objects, so every dialog and panel here must be active
    /// in the scene when OnEnable runs; Start hides them afterwards. The ".gameObject" on a
    /// GameObject returns the same object.
    /// </summary>
    void OnEnable()
    {
        ImageItem1 = GameObject.Find("MainCanvas/Item1").GetComponent<Image>();
        ImageItem2 = GameObject.Find("MainCanvas/Item2").GetComponent<Image>();
        ImageItem3 = GameObject.Find("MainCanvas/Item3").GetComponent<Image>();
        ImageItem4 = GameObject.Find("MainCanvas/Item4").GetComponent<Image>();

        ObjectScrewdriver = GameObject.Find("Screwdriver");
        ObjectVase = GameObject.Find("Vase");
        ObjectLightSwitch = GameObject.Find("LightSwitch");

        subCamera = GameObject.Find("SubCamera").GetComponent<Camera>();

        InitializeImage = GameObject.Find("MainCanvas/InitializeImage");
        InputInvalidImage = GameObject.Find("MainCanvas/InputInvalidImage");

        ItemGetDialog = GameObject.Find("MainCanvas/ItemGetDialog").gameObject;
        VaseWaterDialog = GameObject.Find("MainCanvas/VaseWaterDialog").gameObject;
        LightSwitchSetDialog = GameObject.Find("MainCanvas/LightSwitchSetDialog").gameObject;
        LightSwitchDialog = GameObject.Find("MainCanvas/LightSwitchDialog").gameObject;
        BoltDialog = GameObject.Find("MainCanvas/BoltDialog").gameObject;
        ItemExtendPanel = GameObject.Find("MainCanvas/ItemExtendPanel").gameObject;
        HomeDialog = GameObject.Find("MainCanvas/HomeDialog").gameObject;
        HintDialog = GameObject.Find("MainCanvas/HintDialog").gameObject;
        HintPanel = GameObject.Find("MainCanvas/HintPanel").gameObject;
        ToDoPanel = GameObject.Find("MainCanvas/ToDoPanel").gameObject;
        SettingPanel = GameObject.Find("MainCanvas/SettingPanel").gameObject;
        ClearPanel = GameObject.Find("MainCanvas/ClearPanel").gameObject;

        AndroidReviewDialog = GameObject.Find("MainCanvas/AndroidReviewDialog").gameObject;

        // Fixed world positions and Euler angles, set here before Start's setters move items into
        // their boxes.
        ScrewdriverPosition = new Vector3(1320f, 30f, 70f);
        ScrewdriverItemBoxPosition = new Vector3(4000f, 0f, 50f);
        ScrewdriverItemBoxAngle = Quaternion.Euler(0, 90, 0);
        VasePosition = new Vector3(-709f, 247.5f, -590f);
        VaseItemBoxPosition = new Vector3(4500f, 0f, 100f);
        VaseItemBoxAngle = Quaternion.Euler(-90, 0, 0);
        LightSwitchPosition = new Vector3(-108.4f, 46.1f, -683.7f);
        LightSwitchItemBoxPosition = new Vector3(5000f, 0f, 50f);
        LightSwitchItemBoxAngle = Quaternion.Euler(-170, 20, 0);
        LightSwitchSetPosition = new Vector3(4.0f, -310.0f, 16.0f);
        LightSwitchSetAngle = Quaternion.Euler(90f, 0f, 0f);

        // Loads from a Resources folder; "as Texture2D" gives null if the asset is missing or is
        // not a texture.
        ImageScrewdriver = Resources.Load("Texture/Screwdriver") as Texture2D;
        ImageCube = Resources.Load("Texture/Cube") as Texture2D;
        ImageVase = Resources.Load("Texture/Vase") as Texture2D;
        ImageLightSwitch = Resources.Load("Texture/LightSwitch") as Texture2D;
    }
    void Start()
    {
        // Clears any tap or focus, then loads each slot through its setter, which draws the slot
        // and passes the loaded value back to DataSaveLoad.
        TapItemName = ItemName_r.None;
        ItemFocus = Item_r.None;
        Item1 = DataSaveLoad.LoadItem1();
        Item2 = DataSaveLoad.LoadItem2();
        Item3 = DataSaveLoad.LoadItem3();
        Item4 = DataSaveLoad.LoadItem4();

        //ドライバーのオブジェクトの回転スクリプトを無効に
        ObjectScrewdriver.gameObject.GetComponent<GameObjectRotator>().enabled = false;

        // When the switch was already fitted in a saved game, this shows the fitted model and
        // hides the loose one, the same swap LightSwitch.OKButton_Click makes.
        if (DataSaveLoad.LightSwitchClear)
        {
            ObjectLightSwitch.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
            ObjectLightSwitch.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
        }
        StartCoroutine(DelayControl.DelayMethod(0.5f, () =>
        {
            ItemExtendPanel.SetActive(false);
            ItemGetDialog.SetActive(false);
            VaseWaterDialog.SetActive(false);
            LightSwitchSetDialog.SetActive(false);
            LightSwitchDialog.SetActive(false);
            BoltDialog.SetActive(false);
            InputInvalidImage.SetActive(false);
            HomeDialog.SetActive(false);
            HintDialog.SetActive(false);
            HintPanel.SetActive(false);
            SettingPanel.SetActive(false);
            ClearPanel.SetActive(false);
            ToDoPanel.SetActive(false);

            AndroidReviewDialog.SetActive(false);

            if (!DataSaveLoad.NewPlay)
            {
                ToDoPanel.SetActive(true);
                DataSaveLoad.NewPlay = true;
            }
        }));
    }
}
