// The host's part: builds TitleScene and PlayScene in code (the stand-in for the editor-made scene
// files), binds each tappable object to the handler its script offers, and turns tap, drag, wait
// and look into frames of the engine stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Filled while a scene is built, by Button, by Room when given a tap, and by Add, which
    /// replaces whatever Room set. Tap refuses any object that is not a key here. The keys are
    /// object references, so objects that share a name keep separate handlers.
    /// </summary>
    static readonly Dictionary<GameObject, Action> taps = new Dictionary<GameObject, Action>();
    /// <summary>
    /// Only PC and Picture get entries.
    /// </summary>
    static readonly Dictionary<GameObject, (Action down, Action drag)> drags = new Dictionary<GameObject, (Action, Action)>();

    /// <summary>
    /// The builders must be registered before Load looks the scene up. Load only runs Awake and
    /// OnEnable, and the first Frame then sends Start before Program prints the first status.
    /// </summary>
    public static void Start()
    {
        Runtime.scenes["TitleScene"] = TitleScene;
        Runtime.scenes["PlayScene"] = PlayScene;
        Runtime.Load("TitleScene");
        Runtime.Frame();
    }

    // Each returns null when done, else the one line that says why not.
    public static string Tap(string name)
    {
        GameObject g = GameObject.Find(name);
        string refusal = Refusal(name, g);
        // The null check must come first: when g is null the || stops before ContainsKey, which
        // would throw on a null key.
        if (refusal != null || !taps.ContainsKey(g))
        {
            return refusal ?? name + " has nothing to tap";
        }
        // Set before the pressed frame, so any Update that reads the pointer during the press sees
        // the object's screen position.
        Point(g);
        // Press and release each last exactly one frame, because each flag is cleared right after
        // its Frame.
        Input.pressed = true;
        Runtime.Frame();
        Input.pressed = false;
        Input.released = true;
        Runtime.Frame();
        Input.released = false;
        // The handler runs after the release frame, so Update code has already seen the whole
        // press. A coroutine it starts takes its first step at once and the rest on later frames.
        taps[g]();
        return null;
    }

    public static string Drag(string name, float dx)
    {
        GameObject g = GameObject.Find(name);
        string refusal = Refusal(name, g);
        if (refusal != null)
        {
            return refusal;
        }
        // For an unregistered object, TryGetValue leaves both actions null and the ?. calls skip
        // them, so unlike Tap a drag is never refused for lack of a handler.
        drags.TryGetValue(g, out var handlers);
        Point(g);
        Input.pressed = true;
        Runtime.Frame();
        Input.pressed = false;
        handlers.down?.Invoke();
        // The pointer moves in five equal horizontal steps, one frame each, and the drag handler
        // runs after every frame. With dx 100 each step is 20, ending 100 pixels right of the
        // start; y never changes.
        for (int i = 0; i < 5; i++)
        {
            Input.mousePosition.x += dx / 5;
            Runtime.Frame();
            handlers.drag?.Invoke();
        }
        Input.released = true;
        Runtime.Frame();
        Input.released = false;
        return null;
    }

    public static string Wait(double seconds)
    {
        // The loop stops once time is within 1e-6 of end, so rounding in the repeated additions
        // can't add a frame. With no target frame rate set, wait 0.5 runs 30 frames; zero or a
        // negative wait runs none.
        double end = Runtime.time + seconds;
        while (Runtime.time < end - 1e-6)
        {
            Runtime.Frame();
        }
        return null;
    }

    // The object, active or not: where it is and the public values of its components.
    public static string Look(string name)
    {
        // Unlike Tap and Drag, this also finds inactive objects; null makes Program print "no
        // object".
        GameObject g = Runtime.Find(name, true);
        if (g == null)
        {
            return null;
        }
        var parts = new List<string> { $"{g.name} active={g.activeSelf} position={g.transform.position} angles={g.transform.localEulerAngles}" };
        // A plain Transform is skipped because the first part already gives its position and
        // angles, but a RectTransform is kept so its anchors show.
        foreach (Component c in g.GetComponents<Component>().Where(c => !(c is Transform) || c is RectTransform))
        {
            // Lists public instance fields only, not properties. Fields declared on Transform
            // itself are dropped, while RectTransform's anchors and Behaviour's enabled stay.
            // Invariant formatting keeps decimal points the same in every culture.
            var values = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.DeclaringType != typeof(Transform)).Select(f => FormattableString.Invariant($"{f.Name}={f.GetValue(c)}"));
            parts.Add($"{c.GetType().Name}({string.Join(" ", values)})");
        }
        return string.Join(" ", parts);
    }

    // The scene, the camera view, then what played, showed and hid since the last status.
    public static string Status()
    {
        // The camera view is read only in PlayScene, the only scene whose manager gets a
        // CameraScenes component.
        string line = Runtime.scene + (Runtime.scene == "PlayScene" ? " " + CameraScenes.SceneStatus : "");
        line += Part("sound", Runtime.played) + Part("shown", Runtime.shown) + Part("hidden", Runtime.hidden);
        // Clearing after each read means every status reports only what changed since the last
        // one. Load clears these lists too, so a scene's own setup is never reported.
        Runtime.played.Clear();
        Runtime.shown.Clear();
        Runtime.hidden.Clear();
        return line;
    }

    static string Part(string title, List<string> names) => names.Count == 0 ? "" : $" | {title}: {string.Join(" ", names)}";

    static string Refusal(string name, GameObject g)
    {
        if (g == null)
        {
            // g is null when no active object matches, and searching again with inactive objects
            // included tells a missing name apart from a hidden object.
            return Runtime.Find(name, true) == null ? "no object " + name : name + " is not active";
        }
        Collider collider = g.GetComponent<Collider>();
        // Objects without a Collider, such as every UI object built here, pass this check.
        if (collider != null && !collider.enabled)
        {
            return name + " can't be touched here (its collider is off)";
        }
        return Covered(g) ? "input is blocked (InputInvalidImage)" : null;
    }

    // An active InputInvalidImage covers the room and the canvas's children before it; the
    // dialogs and panels after it stay on top.
    static bool Covered(GameObject g)
    {
        // Find sees only active objects, so a hidden blocker covers nothing.
        GameObject blocker = GameObject.Find("MainCanvas/InputInvalidImage");
        if (blocker == null)
        {
            return false;
        }
        // Climbs to g's ancestor that sits directly under the canvas; reaching a root instead
        // means g is outside the canvas, such as a room object, and counts as covered. In
        // PlayScene, BackButton through Item4 come before InputInvalidImage and are covered, while
        // FadeInImage, the dialogs and the panels come after it and are not.
        Transform canvas = blocker.transform.parent, t = g.transform;
        while (t.parent != null && t.parent != canvas)
        {
            t = t.parent;
        }
        return t.parent == null || Index(t) < Index(blocker.transform);
    }

    static int Index(Transform t) => Enumerable.Range(0, t.parent.childCount).First(i => t.parent.GetChild(i) == t);

    // A UI object's position is already in screen pixels, as on a screen-space canvas; a room
    // object is seen through the main camera.
    static void Point(GameObject g)
    {
        Input.mousePosition = g.transform is RectTransform ? g.transform.position : Camera.main.WorldToScreenPoint(g.transform.position);
        Physics.pointed = g;
    }

    static GameObject Obj(string name, GameObject parent, params Type[] types)
    {
        var g = new GameObject(name, types);
        g.transform.parent = parent?.transform;
        return g;
    }

    static GameObject Ui(string name, GameObject parent)
    {
        GameObject g = Obj(name, parent, typeof(RectTransform));
        g.AddComponent<Image>();
        return g;
    }

    static GameObject Button(string name, GameObject parent, Action click)
    {
        GameObject g = Ui(name, parent);
        // The Button component carries no handler; Tap finds the click through taps.
        g.AddComponent<Button>();
        taps[g] = click;
        return g;
    }

    static Text Label(string name, GameObject parent, string text)
    {
        Text label = Obj(name, parent, typeof(RectTransform)).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static void Dialog(string name, GameObject canvas, Action ok, Action cancel)
    {
        // Every dialog has children named OKButton and CancelButton. A bare name finds the first
        // active match in creation order, so tapping one of them needs its dialog in the path, as
        // in "HintDialog/OKButton".
        GameObject dialog = Ui(name, canvas);
        Button("OKButton", dialog, ok);
        Button("CancelButton", dialog, cancel);
    }

    // A room object: a box collider, a world position and rotation, and its tap.
    static GameObject Room(string name, GameObject parent, Action tap = null, Vector3 position = default, Quaternion rotation = default)
    {
        GameObject g = Obj(name, parent);
        g.AddComponent<BoxCollider>();
        g.transform.position = position;
        // A default rotation is the all-zero quaternion, which the Transform setter turns into no
        // rotation.
        g.transform.rotation = rotation;
        if (tap != null)
        {
            taps[g] = tap;
        }
        return g;
    }

    static T Add<T>(GameObject g, Func<T, Action> tap) where T : Component, new()
    {
        T c = g.AddComponent<T>();
        // tap receives the new component, so the handler is bound to this instance. For example,
        // Add<Sofa>(Room("Sofa", null), s => s.Sofa_Click) makes a tap on Sofa call Sofa_Click on
        // that Sofa.
        taps[g] = tap(c);
        return c;
    }

    static GameObject Managers()
    {
        // Cleared at the start of each scene build, so no handler bound to a component of the
        // dropped scene stays reachable.
        taps.Clear();
        drags.Clear();
        GameObject manager = Obj("GameManager", null);
        manager.AddComponent<GameSetting>();
        manager.AddComponent<DataSaveLoad>();
        manager.AddComponent<AudioSource>();
        manager.AddComponent<AudioControl>();
        return manager;
    }

    static void MainCamera()
    {
        // MainCamera is the tag that Unity's Camera.main looks for.
        Obj("Main Camera", null).AddComponent<Camera>().gameObject.tag = "MainCamera";
    }

    static void TitleScene()
    {
        Managers();
        MainCamera();
        TitleCtrl title = Obj("TitleCtrl", null).AddComponent<TitleCtrl>();
        GameObject canvas = Obj("Canvas", null, typeof(RectTransform));
        Button("NewGameButton", canvas, title.NewGameButton_Click);
        Button("LoadGameButton", canvas, title.LoadGameButtonCLick);
        GameObject newGame = Ui("NewGameDialog", canvas);
        Button("OKButton", newGame, title.NewGameDialog_OKButton_Click);
        Button("CancelButton", newGame, title.NewGameDialog_CancelButton_Click);
        Button("OKButton", Ui("LoadGameDialog", canvas), title.LoadGameDialog_OKButton_Click);
        GameObject fade = Ui("FadeOutImage", canvas);
        fade.GetComponent<Image>().color = new Color(0, 0, 0, 0);
        fade.AddComponent<FadeController>();
    }

    static void PlayScene()
    {
        // The play-scene managers share the GameManager object, and the handlers below come from
        // these instances.
        GameObject manager = Managers();
        manager.AddComponent<CameraScenes>();
        manager.AddComponent<ColliderControl>();
        manager.AddComponent<ItemControl>();
        manager.AddComponent<FindObject>();
        manager.AddComponent<InitializePosition>();
        manager.AddComponent<ScreenSize>();
        ReviewManager review = manager.AddComponent<ReviewManager>();
        SceneMoveButton move = manager.AddComponent<SceneMoveButton>();
        HintCtrl hint = manager.AddComponent<HintCtrl>();
        SettingCtrl setting = manager.AddComponent<SettingCtrl>();
        // GameObjectRotator measures its angles through the first camera, the one that shows the items.
        Obj("SubCamera", null).AddComponent<Camera>();
        MainCamera();

        // The rack: the left door holds the three wheels, each with its digit in child 0's Text.
        GameObject rack1 = Room("Rack1", null, null, default, Quaternion.Euler(-90, 180, 0));
        // Both doors and all three answers are bound to this one Rack1 instance.
        Rack1 rack = Add<Rack1>(rack1, r => r.Rack1_Click);
        GameObject rackLeft = Room("Rack1DoorLeft", rack1, rack.Door_Click, default, Quaternion.Euler(-90, 180, 0));
        foreach (string digit in new[] { "1", "0", "5" })
        {
            // Each label sits two levels down (answer, then Wheel, then Text) and starts at "0".
            Label("Text", Obj("Wheel", Room("Rack1DoorLeftAnswer" + digit, rackLeft, rack.Answer_Click)), "0");
        }
        Room("Rack1DoorRight", rack1, rack.Door_Click, default, Quaternion.Euler(-270, 180, 0));

        // The TV desk: letter slots behind the left door, piano keys behind the right, the TV on top.
        GameObject tvDesk = Room("TVDesk", null, null, default, Quaternion.Euler(-90, 0, 0));
        TVDesk desk = Add<TVDesk>(tvDesk, d => d.TVDesk_Click);
        // Three materials named for the key states, in this order; only their names are set.
        desk._material = new[] { new Material { name = "WhiteKey" }, new Material { name = "BlackKey" }, new Material { name = "PressedKey" } };
        GameObject deskLeft = Room("TVDeskDoorLeft", tvDesk, null, default, Quaternion.Euler(-90, 0, 0));
        // The doors and letter slots get their own TVDesk components, separate from desk, and
        // their clicks run on those instances. The answer groups, keys, reset and TV call desk.
        Add<TVDesk>(deskLeft, d => d.TVDiskDoorLeft_Click);
        GameObject letters = Room("TVDeskDoorLeftAnswers", deskLeft, desk.TVDeskDoorLeftAnswers_Click);
        foreach (char letter in "BLAM")
        {
            GameObject slot = Room("TVDeskDoorLeftAnswer" + letter, letters);
            // Each slot's TVDesk gets that slot's label, which starts at "A".
            Add<TVDesk>(slot, d => d.LeftAnswer_Click).LeftAnswerText = Label("Text", slot, "A");
        }
        GameObject deskRight = Room("TVDeskDoorRight", tvDesk, null, default, Quaternion.Euler(-90, 0, 0));
        Add<TVDesk>(deskRight, d => d.TVDiskDoorRight_Click);
        GameObject keys = Room("TVDeskDoorRightAnswers", deskRight, desk.TVDeskDoorRightAnswers_Click);
        foreach (string key in "PianoC PianoD PianoE PIanoF PianoG PianoA PianoB PianoCSharp PianoDSharp PianoFSharp PianoGSharp PianoASharp".Split())
        {
            Room("TVDeskDoorRightAnswer" + key, keys, desk.RightAnswer_Click).AddComponent<Renderer>();
        }
        Room("TVDeskDoorRightAnswerReset", keys, desk.RightAnswerReset_Click);
        GameObject tv = Room("TV", tvDesk, desk.TV_Click);
        // Five parts come first, so TVScreen becomes TV's child 5.
        for (int i = 0; i < 5; i++)
        {
            Obj("TVPart" + i, tv);
        }
        Ui("Screen", Obj("TVCanvas", Obj("TVScreen", tv), typeof(RectTransform))).GetComponent<Image>().color = Color.black;

        // PC and Picture are also in drags, with handlers from the same component that handles
        // their tap.
        GameObject pc = Room("PC", null, null, new Vector3(350f, 150f, 380f));
        PC pcScript = Add<PC>(pc, p => p.PC_Click);
        drags[pc] = (pcScript.PC_MouseDown, pcScript.PC_MouseDrag);
        Add<Sharp>(Room("Sharp", null), s => s.Sharp_Click);
        Add<Sofa>(Room("Sofa", null), s => s.Sofa_Click);
        Add<Rack2>(Room("Rack2", null), r => r.Rack2_Click);

        // The safe: child 1 is the door, with the right dial as its child 3 and the left as child 4.
        GameObject safeObject = Room("Safe", null);
        Safe safe = Add<Safe>(safeObject, s => s.Safe_Click);
        Obj("SafeBody", safeObject);
        GameObject safeDoor = Room("SafeDoor", safeObject, safe.SafeDoor_Click);
        for (int i = 0; i < 3; i++)
        {
            Obj("SafeDoorPart" + i, safeDoor);
        }
        Room("DialRight", safeDoor, safe.SafeDial_Click);
        Room("DialLeft", safeDoor, safe.SafeDial_Click);

        GameObject pictureObject = Room("Picture", null, null, new Vector3(1473f, 427f, -300f));
        Picture picture = Add<Picture>(pictureObject, p => p.Picture_Click);
        drags[pictureObject] = (picture.Picture_MouseDown, picture.Picture_MouseDrag);
        // The bolt is a root object, not a child of the picture, yet its tap goes to the Picture
        // component.
        Room("BoltUpLeft", null, picture.Bolt_Click);
        Add<PictureBox>(Room("PictureBox", null), p => p.PictureBox_Click);

        GameObject bed = Room("Bed", null);
        Add<Bed>(bed, b => b.Bed_Click);
        for (int i = 0; i < 3; i++)
        {
            // Three parts come first, so the pillows are the bed's children 3 and 4.
            Obj("BedPart" + i, bed);
        }
        Obj("PillowLeft", bed);
        Obj("PillowRight", bed);

        MainTable table = Add<MainTable>(Room("MainTable", null), t => t.MainTable_Click);
        Room("Calculator", null, table.Calculator_Click);
        GameObject vase = Room("Vase", null, null, new Vector3(-709f, 247.5f, -590f));
        Add<Vase>(vase, v => v.Vase_Click);
        vase.AddComponent<GameObjectRotator>();
        GameObject screwdriver = Room("Screwdriver", null, null, new Vector3(1320f, 30f, 70f));
        Add<Screwdriver>(screwdriver, s => s.Screwdriver_Click);
        screwdriver.AddComponent<GameObjectRotator>();
        Add<Mirror>(Room("Mirror", null), m => m.Mirror_Click);
        Sink sink = Add<Sink>(Room("Sink", null), s => s.Sink_Click);

        // The switch spot on the wall: child 0 holds the set switch (hidden) and the switch item.
        GameObject switchSpot = Room("LightSwitch", null);
        LightSwitch lightSwitch = Add<LightSwitch>(switchSpot, l => l.LightSwitch_Click);
        GameObject switchParts = Obj("LightSwitchParts", switchSpot);
        // Hidden while the scene is being built, so it never shows up in a status's hidden list.
        Obj("LightSwitchSet", switchParts).SetActive(false);
        Room("LightSwitchItem", switchParts, lightSwitch.LightSwitchItem_Click, new Vector3(-108.4f, 46.1f, -683.7f));
        // Light and the four door numbers have no collider and no tap, so Tap answers that they
        // have nothing to tap.
        Obj("Light", null);
        for (int i = 1; i <= 4; i++)
        {
            Obj("MainDoorNumber_" + i, null);
        }

        // The main door and its keypad; the keys are told apart by the ray's hit.
        MainDoor mainDoor = Add<MainDoor>(Room("MainDoor", null), d => d.MainDoor_Click);
        GameObject keypad = Room("CodeInput", null, mainDoor.CodeInput_Click);
        foreach (string key in "0 1 2 3 4 5 6 7 8 9 Clear Enter".Split())
        {
            // Each key is a child of CodeInput and calls the same handler as the keypad itself.
            Room(key, keypad, mainDoor.CodeInput_Click);
        }

        GameObject canvas = Obj("MainCanvas", null, typeof(RectTransform));
        canvas.AddComponent<CanvasScaler>();
        canvas.AddComponent<MainCanvasSetting>();
        canvas.AddComponent<AutoApplyAdd>();
        canvas.AddComponent<AutoStyleAdd>();
        // These five buttons and the item slots come before InputInvalidImage, so Covered refuses
        // them while it is active.
        Button("BackButton", canvas, move.BackButton_Click);
        Button("RightButton", canvas, move.RightButton_Click);
        Button("LeftButton", canvas, move.LeftButton_Click);
        Button("SettingButton", canvas, setting.SettingButton_Click);
        Button("HintButton", canvas, hint.HintButtton);
        ItemControlButton slot1 = null;
        for (int i = 1; i <= 4; i++)
        {
            GameObject item = Ui("Item" + i, canvas);
            item.AddComponent<Outline>();
            item.AddComponent<Button>();
            ItemControlButton slotButton = Add<ItemControlButton>(item, b => b.Item_Click);
            // ??= keeps only the first slot's component, Item1's, which the item dialog and the
            // item panel below use.
            slot1 ??= slotButton;
        }
        // Created active; Covered compares against its place among the canvas children.
        Ui("InputInvalidImage", canvas);
        GameObject fade = Ui("FadeInImage", canvas);
        fade.GetComponent<Image>().color = Color.black;
        // Unlike the title's transparent fade image, this one starts black and has isFadeIn set.
        fade.AddComponent<FadeController>().isFadeIn = true;
        Dialog("ItemGetDialog", canvas, slot1.OKButton_Click, slot1.CancelButton_Click);
        Dialog("VaseWaterDialog", canvas, sink.OKButton_Click, sink.CancelButton_Click);
        Dialog("BoltDialog", canvas, picture.OKButton_Click, picture.CancelButton_Click);
        Dialog("LightSwitchSetDialog", canvas, lightSwitch.OKButton_Click, lightSwitch.CancelButton_Click);
        Dialog("LightSwitchDialog", canvas, lightSwitch.OKButton_Click, lightSwitch.CancelButton_Click);
        Dialog("HomeDialog", canvas, setting.HomeButton_OKButton_Click, setting.HomeButton_CancelButton_Click);
        Dialog("HintDialog", canvas, hint.OKButton_Click, hint.CancelButton_Click);
        Dialog("AndroidReviewDialog", canvas, review.AndroidReviewDialog_OKButton, review.AndroidReviewDialog_CancelButton);
        Button("BackButton", Ui("ItemExtendPanel", canvas), slot1.ItemBackButton_Click);
        GameObject hintPanel = Ui("HintPanel", canvas);
        Label("HintTitle", hintPanel, "Hint");
        Ui("HintFrame", hintPanel);
        Label("HintText", hintPanel, "");
        Button("BackButton", hintPanel, hint.BackButton_Click);
        GameObject toDo = Ui("ToDoPanel", canvas);
        // The label's own text is Japanese, and the English text and font size are set on its
        // TextLocalizer.
        TextLocalizer localizer = Label("ToDoText", toDo, "部屋から脱出しよう").gameObject.AddComponent<TextLocalizer>();
        localizer.englishText = "Escape from the room.";
        localizer.englishFontSize = 40;
        Button("CancelButton", toDo, setting.ToDoPanel_CancelButton_Click);
        GameObject settingPanel = Ui("SettingPanel", canvas);
        ((RectTransform)settingPanel.transform).anchorMax = new Vector2(1, 1);
        settingPanel.AddComponent<SafeAreaBounds>();
        Button("CancelButton", settingPanel, setting.SettingPanel_CancelButton_Click);
        Button("HomeButton", settingPanel, setting.HomeButtton);
        Button("ToDoButton", settingPanel, setting.ToDoButton);
        // ClearPanel is created last, so it sits after every other canvas child and is never
        // covered.
        Ui("ClearPanel", canvas);
    }
}
