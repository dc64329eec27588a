/*
 * Plays each of the game's jobs end to end through GameTest's helpers. A test wipes or sets
 * PlayerPrefs, starts the host directly or through NewGame or Continue, and drives it with taps,
 * drags and timed waits. It then asserts on the scene name, camera view, shown objects, saved
 * prefs, statics and the clip names that the AudioSource stub collects. The Tap helper requires
 * Host.Tap to return null, so a test that expects a tap to be refused asserts non-null on Host.Tap
 * instead. Tests that change Screen or the console output put them back in finally blocks.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using S = CameraScenes.SceneStatus_r;

// One short test for each job of the game, named after it.
public class JobTests : GameTest
{
    [Fact]
    public void Job01_NewGameWithNoSavedGameWipesThePrefsFadesAndLoadsPlaySceneAt3s()
    {
        // Rack1Clear is saved first, so the assert below shows that New game with no saved game
        // wipes the old prefs while setting SaveData to 1.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("Rack1Clear", 1);
        PlayerPrefs.Save();
        Host.Start();
        Tap("NewGameButton");
        Assert.Equal(0, PlayerPrefs.GetInt("Rack1Clear", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("SaveData", 0));
        Assert.True(Shown("FadeOutImage"));
        Image fade = Look("FadeOutImage").GetComponent<Image>();
        // At 0.95 s the fade has not begun (alpha 0); at 2.85 s it is past half but the title is
        // still loaded; at 3.05 s PlayScene has replaced it.
        Host.Wait(0.95);
        Assert.Equal(0f, fade.color.a);
        Host.Wait(1.9);
        Assert.True(fade.color.a > 0.5f);
        Assert.Equal("TitleScene", Runtime.scene);
        Host.Wait(0.2);
        Assert.Equal("PlayScene", Runtime.scene);
    }

    [Fact]
    public void Job02_ContinueLoadsPlaySceneAt2sWithTheSavedItemsAndFlags()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("SaveData", 1);
        // The slot is saved as the enum's integer, and on load it comes back as the enum and as
        // the Item1 sprite of the same name.
        PlayerPrefs.SetInt("item1", (int)ItemControl.ItemName_r.Screwdriver);
        PlayerPrefs.SetInt("SafeClear", 1);
        PlayerPrefs.Save();
        Host.Start();
        Tap("LoadGameButton");
        // Still the title at 1.9 s and PlayScene at 2.1 s, about a second sooner than New game
        // takes.
        Host.Wait(1.9);
        Assert.Equal("TitleScene", Runtime.scene);
        Host.Wait(0.2);
        Assert.Equal("PlayScene", Runtime.scene);
        Assert.Equal(ItemControl.ItemName_r.Screwdriver, ItemControl.Item1);
        Assert.Equal("Screwdriver", Look("Item1").GetComponent<Image>().sprite.name);
        Assert.True(DataSaveLoad.SafeClear);
    }

    [Fact]
    public void Job03_StartOfPlayHidesTheDialogsAt0_5sShowsToDoOnceFadesInAtScene1()
    {
        PlayerPrefs.DeleteAll();
        Host.Start();
        Tap("NewGameButton");
        // Three seconds after the tap PlayScene is loaded; the waits below count from here:
        // dialogs still up at 0.45 s, all hidden by 0.55 s.
        Host.Wait(3);
        Assert.Equal("PlayScene", Runtime.scene);
        Host.Wait(0.45);
        Assert.True(Shown("ItemGetDialog") && Shown("MainDoorNumber_1"));
        Host.Wait(0.1);
        Assert.False(Shown("ItemGetDialog") || Shown("HintPanel") || Shown("MainDoorNumber_1") || Shown("MainDoorNumber_4"));
        Assert.True(Shown("ToDoPanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("NewPlay", 0));
        View(S.Scene1);
        Assert.Equal(CameraScenes.CameraScene1_Pos, Camera.main.transform.position);
        Assert.True(Look("FadeInImage").GetComponent<Image>().enabled);
        Host.Wait(4);
        Assert.False(Look("FadeInImage").GetComponent<Image>().enabled);
        // Steps that were still waiting when the fade ended leave the alpha where it stopped.
        Assert.True(Look("FadeInImage").GetComponent<Image>().color.a > -0.03f);
    }

    [Fact]
    public void Job04_TheArrowsWalkTheSixWallsAndWrapAndBackReturnsToTheWall()
    {
        NewGame();
        // Six right taps from Scene1 pass through Scene2 to Scene6 and wrap to Scene1; one left
        // tap then wraps the other way to Scene6.
        foreach (S wall in new[] { S.Scene2, S.Scene3, S.Scene4, S.Scene5, S.Scene6, S.Scene1 })
        {
            Tap("RightButton");
            View(wall);
        }
        Tap("LeftButton");
        View(S.Scene6);
        Assert.True(Shown("RightButton") && Shown("LeftButton") && !Shown("BackButton"));
        // A close-up swaps the arrows for the back button, and back returns to the wall it was
        // entered from, here Scene6.
        Tap("Sofa");
        Assert.True(!Shown("RightButton") && !Shown("LeftButton") && Shown("BackButton"));
        Tap("BackButton");
        View(S.Scene6);
    }

    [Fact]
    public void Job05_CloseUpsMoveTheCameraAndTheirCollidersDecideWhatCanBeTapped()
    {
        NewGame();
        // Each route is the chain of taps from Scene1 to one close-up; where several names are
        // given, the earlier taps lead through nearer views first.
        var routes = new (string[] taps, S view)[]
        {
            (new[] { "Sofa" }, S.SceneSofa), (new[] { "Rack2" }, S.SceneRack2), (new[] { "Bed", "Sharp" }, S.SceneSharp),
            (new[] { "MainTable", "Calculator" }, S.SceneCalculator), (new[] { "Mirror" }, S.SceneMirror),
            (new[] { "Sink" }, S.SceneSink), (new[] { "PC" }, S.ScenePC), (new[] { "Picture", "PictureBox" }, S.ScenePictureBox),
            (new[] { "Safe", "DialLeft" }, S.SceneSafeDial), (new[] { "Rack1", "Rack1DoorLeftAnswer0" }, S.SceneRack1Answers),
            (new[] { "TVDesk", "TV" }, S.SceneTV), (new[] { "TVDesk", "TVDeskDoorRight", "TVDeskDoorRightAnswers" }, S.SceneTVDeskDoorRightAnswers),
            (new[] { "LightSwitch" }, S.SceneLightSwitch), (new[] { "CodeInput" }, S.SceneCodeInput),
        };
        foreach (var (taps, view) in routes)
        {
            Tap(taps);
            View(view);
            // BackToWall taps back until the button is hidden; landing on Scene1 each time shows
            // every chain of back taps ends on the starting wall.
            BackToWall();
            View(S.Scene1);
        }
        // From the wall these close-up objects refuse the tap, as does a second tap on Rack1 once
        // its view is open, leaving the camera at the Rack1 position.
        Assert.NotNull(Host.Tap("Sharp"));
        Assert.NotNull(Host.Tap("Calculator"));
        Assert.NotNull(Host.Tap("Rack1DoorRight"));
        Tap("Rack1");
        Assert.NotNull(Host.Tap("Rack1"));
        Assert.Equal(CameraScenes.CameraSceneRack1_Pos, Camera.main.transform.position);
    }

    [Fact]
    public void Job06_PickedItemsGoToTheFirstFreeSlotAndCancelForgetsThem()
    {
        NewGame();
        // Tapping the vase from the wall gives no item dialog; below it is reached through the
        // MainTable view.
        Tap("Vase");
        Assert.False(Shown("ItemGetDialog"));
        Tap("Screwdriver");
        Assert.True(Shown("ItemGetDialog"));
        Assert.Equal("GetItemSE", SoundsOf("ItemGetDialog/OKButton"));
        Assert.Equal(ItemControl.ItemName_r.Screwdriver, ItemControl.Item1);
        Assert.Equal("Screwdriver", Look("Item1").GetComponent<Image>().sprite.name);
        // The first free slot is 1, and it is saved at once under item1 as the enum's integer.
        Assert.Equal((int)ItemControl.ItemName_r.Screwdriver, PlayerPrefs.GetInt("item1", 0));
        // Cancel leaves slot 2 empty, so the next item taken, the light switch, still lands in
        // slot 2.
        Tap("MainTable", "Vase", "ItemGetDialog/CancelButton");
        Assert.Equal(ItemControl.ItemName_r.None, ItemControl.Item2);
        Tap("LightSwitchItem", "ItemGetDialog/OKButton");
        Assert.Equal(ItemControl.ItemName_r.LightSwitch, ItemControl.Item2);
    }

    [Fact]
    public void Job07_TheItemBoxFocusesThenShowsTheItemWhichADragTurnsAndBackTurnsBack()
    {
        NewGame();
        Tap("Screwdriver", "ItemGetDialog/OKButton", "MainTable", "Vase", "ItemGetDialog/OKButton");
        Outline first = Look("Item1").GetComponent<Outline>(), second = Look("Item2").GetComponent<Outline>();
        // One tap on a slot focuses it with a red outline and turns the other slot's outline
        // black; a second tap on the focused slot opens the enlarged view.
        Tap("Item2");
        Assert.Equal(ItemControl.ColorRed, second.effectColor);
        Tap("Item1");
        Assert.Equal(ItemControl.ColorRed, first.effectColor);
        Assert.Equal(ItemControl.ColorBlack, second.effectColor);
        Tap("Item2", "Item2");
        Assert.True(Shown("ItemExtendPanel"));
        Assert.Equal(new Vector3(4500f, 0f, -100f), ItemControl.subCamera.transform.position);
        // A drag of 300 turns the vase off its resting x of 270; the panel's back button returns
        // it to (270, 0, 0), and the same drag leaves the screwdriver at (0, 90, 0).
        Assert.Null(Host.Drag("ItemExtendPanel", 300));
        Assert.NotEqual(270f, ItemControl.ObjectVase.transform.eulerAngles.x);
        Tap("ItemExtendPanel/BackButton");
        Assert.False(Shown("ItemExtendPanel"));
        Assert.Equal(new Vector3(270f, 0f, 0f), ItemControl.ObjectVase.transform.eulerAngles);
        Tap("Item1", "Item1");
        Host.Drag("ItemExtendPanel", 300);
        Assert.Equal(new Vector3(0f, 90f, 0f), ItemControl.ObjectScrewdriver.transform.eulerAngles);
    }

    [Fact]
    public void Job08_Wheels1_0_5UnlockTheRackAndThenItsDoorsOpenAndClose()
    {
        NewGame();
        // The first wheel tap only opens the answers view (as in Job05), so wheel 1 turns once,
        // wheel 0 never and wheel 5 five times; from 0 they read 1 0 5.
        Tap("Rack1", "Rack1DoorLeftAnswer1", "Rack1DoorLeftAnswer1");
        Tap("Rack1DoorLeftAnswer5", 5);
        Assert.True(DataSaveLoad.Rack1Clear);
        // The unlock sound follows the last wheel's ButtonSE, so the code is checked on the tap
        // that completes it.
        Assert.EndsWith("ButtonSE KeyUnlockSE", Sounds());
        Assert.Equal("1 0 5", string.Join(" ", Text("Rack1DoorLeftAnswer1/Wheel/Text"), Text("Rack1DoorLeftAnswer0/Wheel/Text"), Text("Rack1DoorLeftAnswer5/Wheel/Text")));
        Tap("BackButton");
        // Open, the doors stand at z 90 (left) and 270 (right); closed, at 0 and 180, so each
        // turns 90 degrees from its closed angle.
        Assert.Equal("LockerOpenSE LockerOpenSE", SoundsOf("Rack1DoorLeft", "Rack1DoorRight"));
        Assert.Equal(90f, Angles("Rack1DoorLeft").z);
        Assert.Equal(270f, Angles("Rack1DoorRight").z);
        Assert.Equal("LockerCloseSE LockerCloseSE", SoundsOf("Rack1DoorLeft", "Rack1DoorRight"));
        Assert.Equal(0f, Angles("Rack1DoorLeft").z);
        Assert.Equal(180f, Angles("Rack1DoorRight").z);
    }

    [Fact]
    public void Job09_Left6Right2OpenTheSafeAndThenItsDoorOpensAndCloses()
    {
        NewGame();
        // DialLeft is tapped once to open the dial view and six more times to turn it, leaving z
        // at 270; the safe stays locked until the right dial is turned twice.
        Tap("Safe", "DialLeft");
        Tap("DialLeft", 6);
        Assert.Equal(270f, Angles("DialLeft").z);
        Assert.False(DataSaveLoad.SafeClear);
        Tap("DialRight", 2);
        Assert.True(DataSaveLoad.SafeClear);
        Assert.EndsWith("SafeDialSE KeyUnlockSE", Sounds());
        Tap("BackButton", "SafeDoor");
        // The safe door turns about y, from 0 closed to 270 open.
        Assert.Equal(270f, Angles("SafeDoor").y);
        Assert.EndsWith("SafeDoorOpenSE", Sounds());
        Assert.Equal("LockerCloseSE", SoundsOf("SafeDoor"));
        Assert.Equal(0f, Angles("SafeDoor").y);
    }

    [Fact]
    public void Job10_TheTVTogglesBlackAndWhiteAndInTheDarkShowsMainDoorNumber2()
    {
        // LightSwitchClear is saved first, so the switch is already in place and the light can be
        // turned off without setting it.
        Continue("LightSwitchClear");
        Tap("TVDesk", "TV");
        Image screen = Look("Screen").GetComponent<Image>();
        // The first TV tap entered its view; each later one toggles the screen, white with TVONSE
        // when on, black when off.
        Assert.Equal("TVONSE", SoundsOf("TV"));
        Assert.Equal(Color.white, screen.color);
        Assert.False(Shown("MainDoorNumber_2"));
        Tap("TV");
        Assert.Equal(Color.black, screen.color);
        BackToWall();
        // The first LightSwitch tap opens its close-up and the second its dialog; half a second
        // after OK the room is dark, and only then does the TV show MainDoorNumber_2.
        Tap("LightSwitch", "LightSwitch", "LightSwitchDialog/OKButton");
        Host.Wait(0.5);
        BackToWall();
        Tap("TVDesk", "TV", "TV");
        Assert.True(Shown("MainDoorNumber_2"));
        Tap("TV");
        Assert.False(Shown("MainDoorNumber_2"));
    }

    [Fact]
    public void Job11_SlotsBLAMOpenTheTVDeskLeftDoor()
    {
        NewGame();
        Tap("TVDesk", "TVDeskDoorLeft", "TVDeskDoorLeftAnswers");
        // Each tap moves a slot one letter on from A: B takes 1 tap, L 11 and M 12, while slot A
        // is left as it is, spelling B L A M.
        Tap("TVDeskDoorLeftAnswerB", 1);
        Tap("TVDeskDoorLeftAnswerL", 11);
        Tap("TVDeskDoorLeftAnswerM", 12);
        Assert.Equal("M", Text("TVDeskDoorLeftAnswerM/Text"));
        Assert.True(DataSaveLoad.TVDeskLeftDoorClear);
        Assert.EndsWith("ButtonSE KeyUnlockSE", Sounds());
        Tap("BackButton", "TVDeskDoorLeft");
        Assert.Equal(90f, Angles("TVDeskDoorLeft").z);
        Tap("TVDeskDoorLeft");
        Assert.Equal(0f, Angles("TVDeskDoorLeft").z);
        Assert.EndsWith("LockerOpenSE LockerCloseSE", Sounds());
    }

    [Fact]
    public void Job12_KeysFSharpDBGOpenTheTVDeskRightDoorAndTheLastKeyIsMarked()
    {
        NewGame();
        // Reset clears earlier presses; the code is then F sharp, D, B, G.
        Tap("TVDesk", "TVDeskDoorRight", "TVDeskDoorRightAnswers", "TVDeskDoorRightAnswerReset");
        Tap("TVDeskDoorRightAnswerPianoFSharp", "TVDeskDoorRightAnswerPianoD");
        // Only the last key pressed has the PressedKey material; F sharp is back to BlackKey once
        // D is pressed.
        Assert.Equal("PressedKey", Look("TVDeskDoorRightAnswerPianoD").GetComponent<Renderer>().material.name);
        Assert.Equal("BlackKey", Look("TVDeskDoorRightAnswerPianoFSharp").GetComponent<Renderer>().material.name);
        Tap("TVDeskDoorRightAnswerPianoB", "TVDeskDoorRightAnswerPianoG");
        Assert.True(DataSaveLoad.TVDeskRightDoorClear);
        Assert.EndsWith("KeyUnlockSE", Sounds());
        Tap("BackButton", "TVDeskDoorRight");
        Assert.Equal(270f, Angles("TVDeskDoorRight").z);
        Tap("TVDeskDoorRight");
        Assert.Equal(0f, Angles("TVDeskDoorRight").z);
    }

    [Fact]
    public void Job13_TheScrewdriverRemovesTheBoltAndThenThePictureSlidesAside()
    {
        NewGame();
        Tap("Screwdriver", "ItemGetDialog/OKButton", "Picture");
        // Before the bolt is out, a drag in the picture view leaves the picture where it hangs.
        Vector3 hung = Look("Picture").transform.position;
        Host.Drag("Picture", 300);
        Assert.Equal(hung, Look("Picture").transform.position);
        // The first BoltUpLeft tap opens its close-up; tapping the bolt with nothing focused gives
        // no dialog, but with the screwdriver in slot 1 focused it does.
        Tap("BoltUpLeft", "BoltUpLeft");
        View(S.SceneBoltUpLeft);
        Assert.False(Shown("BoltDialog"));
        Tap("Item1", "BoltUpLeft", "BoltDialog/OKButton");
        Assert.True(DataSaveLoad.BoltClear);
        // InputInvalidImage stays up after OK and refuses the back tap meanwhile; four seconds
        // later it and the bolt are hidden.
        Assert.True(Shown("InputInvalidImage"));
        Assert.NotNull(Host.Tap("BackButton"));
        Host.Wait(4);
        Assert.False(Shown("BoltUpLeft") || Shown("InputInvalidImage"));
        Tap("BackButton");
        View(S.ScenePicture);
        Host.Drag("Picture", 300);
        Assert.NotEqual(hung.z, Look("Picture").transform.position.z);
    }

    [Fact]
    public void Job14_InThePCViewADragMovesThePCSideways()
    {
        NewGame();
        Vector3 put = Look("PC").transform.position;
        // From the wall the drag leaves the PC in place; in the PC view it moves it along x while
        // y stays the same to three decimals.
        Host.Drag("PC", 300);
        Assert.Equal(put, Look("PC").transform.position);
        Tap("PC");
        Host.Drag("PC", 300);
        Assert.NotEqual(put.x, Look("PC").transform.position.x);
        Assert.Equal(put.y, Look("PC").transform.position.y, 3);
    }

    [Fact]
    public void Job15_TheSinkFillsTheFocusedVaseAndItsRotatorStops()
    {
        NewGame();
        // The first Sink tap opens the sink view; the second, with nothing focused, gives no
        // dialog.
        Tap("MainTable", "Vase", "ItemGetDialog/OKButton", "BackButton", "Sink", "Sink");
        Assert.False(Shown("VaseWaterDialog"));
        Tap("Item1", "Sink");
        Assert.True(Shown("VaseWaterDialog"));
        Assert.Equal("VaseWaterSE", SoundsOf("VaseWaterDialog/OKButton"));
        Assert.True(DataSaveLoad.VaseWaterClear);
        Tap("Sink");
        Assert.False(Shown("VaseWaterDialog"));
        // Item1 is still focused from the tap above, so this tap opens the enlarged view, where a
        // filled vase no longer turns.
        Tap("Item1");
        Host.Drag("ItemExtendPanel", 300);
        Assert.Equal(new Vector3(270f, 0f, 0f), ItemControl.ObjectVase.transform.eulerAngles);
    }

    [Fact]
    public void Job16_TheSetLightSwitchTurnsTheLightAndTheDoorNumbers()
    {
        NewGame();
        // The switch item goes to slot 1, is focused, and is used on the switch in its close-up
        // view.
        Tap("LightSwitchItem", "ItemGetDialog/OKButton", "LightSwitch", "Item1", "LightSwitch", "LightSwitchSetDialog/OKButton");
        Assert.True(DataSaveLoad.LightSwitchClear);
        Assert.True(Shown("InputInvalidImage"));
        // After a second the blocking image is gone, the switch shows as set, and slot 1 is empty
        // again.
        Host.Wait(1);
        Assert.True(Shown("LightSwitchSet") && !Shown("LightSwitchItem") && !Shown("InputInvalidImage"));
        Assert.Equal(ItemControl.ItemName_r.None, ItemControl.Item1);
        Tap("LightSwitch", "LightSwitchDialog/OKButton");
        Host.Wait(0.5);
        // With the light off MainDoorNumber 1, 3 and 4 are shown; turning it back on hides number
        // 1 again.
        Assert.True(!Shown("Light") && Shown("MainDoorNumber_1") && Shown("MainDoorNumber_3") && Shown("MainDoorNumber_4"));
        Tap("LightSwitch", "LightSwitchDialog/OKButton");
        Host.Wait(0.5);
        Assert.True(Shown("Light") && !Shown("MainDoorNumber_1"));
    }

    [Fact]
    public void Job17_Code3546OnTheKeypadUnlocksTheMainDoor()
    {
        NewGame();
        // CodeInput opens the keypad; Clear empties any input before 3 5 4 6, and Enter plays the
        // unlock sound.
        Tap("CodeInput", "Clear", "3", "5", "4", "6");
        Assert.Equal("MainDoorLockerOpenSE", SoundsOf("Enter"));
        Assert.True(DataSaveLoad.MainDoorClear);
    }

    [Fact]
    public void Job18_EscapeTurnsTheDoorShowsClearPanelThenTheReviewDialog()
    {
        Continue("MainDoorClear");
        // The stub's Application.OpenURL prints to standard output, so the output is captured to
        // find the store link and put back in finally whatever fails.
        TextWriter console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            Tap("MainDoor");
            Assert.True(Shown("InputInvalidImage"));
            // The door is at y 320 after 1.5 s with no clear panel yet; the panel shows by 3 s,
            // and the review dialog a second later.
            Host.Wait(1.5);
            Assert.Equal(320f, Angles("MainDoor").y);
            Assert.False(Shown("ClearPanel"));
            Host.Wait(1.5);
            Assert.True(Shown("ClearPanel"));
            Assert.False(Shown("AndroidReviewDialog"));
            Host.Wait(1);
            Tap("AndroidReviewDialog/OKButton");
            Assert.Contains("market://details?id=", printed.ToString());
            Tap("AndroidReviewDialog/CancelButton");
            Assert.False(Shown("AndroidReviewDialog"));
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    [Fact]
    public void Job19_HintsShowTheFirstUnsolvedPuzzleInTheSystemLanguage()
    {
        // The stub's systemLanguage follows the current culture, so setting it here picks the hint
        // language.
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        NewGame();
        // Cancel closes the dialog with no hint; OK swaps the dialog for the hint panel.
        Tap("HintButton", "HintDialog/CancelButton");
        Assert.False(Shown("HintDialog") || Shown("HintPanel"));
        Tap("HintButton", "HintDialog/OKButton");
        Assert.True(Shown("HintPanel") && !Shown("HintDialog"));
        Assert.StartsWith("There is something on the pillow.", Text("HintText"));
        Tap("HintPanel/BackButton");
        Assert.False(Shown("HintPanel"));
        // The culture changes without a new scene, so the language is read again on each hint
        // request.
        CultureInfo.CurrentCulture = new CultureInfo("ja-JP");
        Tap("HintButton", "HintDialog/OKButton");
        Assert.Equal("枕に何かある\n回転できそう", Text("HintText"));
    }

    [Fact]
    public void Job20_SettingsOpenTheToDoAndTheHomeDialogWhoseOKGoesToTheTitle()
    {
        NewGame();
        Tap("ToDoPanel/CancelButton", "SettingButton");
        Assert.True(Shown("SettingPanel"));
        Tap("SettingPanel/CancelButton");
        Assert.False(Shown("SettingPanel"));
        Tap("SettingButton", "ToDoButton");
        Assert.True(Shown("ToDoPanel") && !Shown("SettingPanel"));
        Tap("ToDoPanel/CancelButton", "SettingButton", "HomeButton");
        Assert.True(Shown("HomeDialog") && !Shown("SettingPanel"));
        Tap("HomeDialog/CancelButton");
        Assert.False(Shown("HomeDialog"));
        Tap("SettingButton", "HomeButton", "HomeDialog/OKButton");
        Host.Wait(0.05);
        Assert.Equal("TitleScene", Runtime.scene);
    }

    [Fact]
    public void Job21_FlagsAndItemsAreSavedAsTheyChangeAndANewPlaySceneReadsThemBack()
    {
        NewGame();
        // Switch in slot 1, screwdriver in slot 2; using the switch frees slot 1, which is saved
        // as 0 at once.
        Tap("LightSwitchItem", "ItemGetDialog/OKButton", "Screwdriver", "ItemGetDialog/OKButton");
        Tap("LightSwitch", "Item1", "LightSwitch", "LightSwitchSetDialog/OKButton");
        Host.Wait(1);
        Assert.Equal(1, PlayerPrefs.GetInt("LightSwitchClear", 0));
        Assert.Equal(0, PlayerPrefs.GetInt("item1", -1));
        // Going to the title and continuing rebuilds PlayScene from the prefs: the switch is set,
        // slot 1 stays empty and the screwdriver stays in slot 2, not moved up.
        Tap("SettingButton", "HomeButton", "HomeDialog/OKButton");
        Host.Wait(0.05);
        Tap("LoadGameButton");
        Host.Wait(2.1);
        Assert.Equal("PlayScene", Runtime.scene);
        Assert.True(DataSaveLoad.LightSwitchClear);
        Assert.True(Shown("LightSwitchSet") && !Shown("LightSwitchItem"));
        Assert.Equal(ItemControl.ItemName_r.None, ItemControl.Item1);
        Assert.Equal(ItemControl.ItemName_r.Screwdriver, ItemControl.Item2);
    }

    [Fact]
    public void Job22_TheCanvasMatchesTheScreenAspectAndThePanelStaysInTheSafeArea()
    {
        // 1080 by 2340 reduces by 120 to 9:19; the panel's anchors are the safe area over the
        // screen: min (40/1080, 100/2340), max ((40+1000)/1080, (100+2140)/2340) = (1040/1080,
        // 2240/2340).
        Screen.width = 1080;
        Screen.height = 2340;
        Screen.safeArea = new Rect(40, 100, 1000, 2140);
        try
        {
            NewGame();
            Assert.Equal((9, 19), (ScreenSize.aspectX, ScreenSize.aspectY));
            Assert.Equal(0.58f, Look("MainCanvas").GetComponent<CanvasScaler>().matchWidthOrHeight);
            var panel = (RectTransform)Look("SettingPanel").transform;
            Assert.Equal(40f / 1080, panel.anchorMin.x, 5);
            Assert.Equal(100f / 2340, panel.anchorMin.y, 5);
            Assert.Equal(1040f / 1080, panel.anchorMax.x, 5);
            Assert.Equal(2240f / 2340, panel.anchorMax.y, 5);
        }
        finally
        {
            // The width was set to its default of 1080, so only the height and safe area need
            // restoring.
            Screen.height = 1920;
            Screen.safeArea = new Rect(0, 0, 1080, 1920);
        }
    }

    [Fact]
    public void Job23_OutsideJapaneseTheToDoTextBecomesItsEnglishText()
    {
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        NewGame();
        Text toDo = Look("ToDoText").GetComponent<Text>();
        Assert.Equal(Look("ToDoText").GetComponent<TextLocalizer>().englishText, toDo.text);
        Assert.Equal(40, toDo.fontSize);
    }

    [Fact]
    public void Job24_TheCanvasButtonsImagesAndTextsGetTheirStylesAtStart()
    {
        NewGame();
        GameObject button = Look("RightButton");
        // Buttons get category 2, images 1 and texts 0; a ButtonStyle is given the button's own
        // Image.
        Assert.Equal(2, button.GetComponent<ApplyStyle>().category);
        Assert.Same(button.GetComponent<Image>(), button.GetComponent<ButtonStyle>().buttonImage);
        Assert.Equal(2, Look("MainCanvas/BackButton").GetComponent<ApplyStyle>().category);
        Assert.NotNull(Look("MainCanvas/BackButton").GetComponent<ButtonStyle>());
        Assert.Equal(1, Look("InputInvalidImage").GetComponent<ApplyStyle>().category);
        Assert.NotNull(Look("InputInvalidImage").GetComponent<ImageStyle>());
        Assert.Equal(1, Look("ToDoPanel").GetComponent<ApplyStyle>().category);
        Assert.Null(Look("ToDoPanel").GetComponent<ImageStyle>());
        Assert.Equal(0, Look("HintText").GetComponent<ApplyStyle>().category);
        Assert.NotNull(Look("HintText").GetComponent<TextStyle>());
    }
}
