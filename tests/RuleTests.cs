/*
 * Drives the game end to end through the GameTest helpers. Each test taps named objects and then
 * reads scene names, PlayerPrefs, DataSaveLoad flags, item slots, texts, sounds and angles. Every
 * test begins with NewGame or Continue, the latter sometimes given solved flags, so no test builds
 * on another's progress. Tests that need a culture or a screen size set it themselves, and the
 * screen size is put back to 1080 by 1920 in a finally block.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using S = CameraScenes.SceneStatus_r;

// The rules, branches and refusals that the jobs rest on.
public class RuleTests : GameTest
{
    [Fact]
    public void WithASavedGameNewGameAsksFirstAndWithNoneContinueOnlyShowsANotice()
    {
        // With a saved flag, the title's NewGame asks first. Cancel must keep the flag at 1 and
        // stay on TitleScene even after four seconds; OK resets it to 0 before PlayScene appears
        // about three seconds later.
        Continue("Rack1Clear");
        Tap("SettingButton", "HomeButton", "HomeDialog/OKButton");
        Host.Wait(0.05);
        Tap("NewGameButton");
        Assert.True(Shown("NewGameDialog"));
        Tap("NewGameDialog/CancelButton");
        Host.Wait(4);
        Assert.Equal("TitleScene", Runtime.scene);
        Assert.Equal(1, PlayerPrefs.GetInt("Rack1Clear", 0));
        Tap("NewGameButton", "NewGameDialog/OKButton");
        Assert.Equal(0, PlayerPrefs.GetInt("Rack1Clear", 0));
        Host.Wait(3.1);
        Assert.Equal("PlayScene", Runtime.scene);

        // Emptying PlayerPrefs and restarting the host leaves no save, so LoadGame only opens a
        // dialog, its OK just closes it, and the game stays on TitleScene.
        PlayerPrefs.DeleteAll();
        Host.Start();
        Tap("LoadGameButton");
        Assert.True(Shown("LoadGameDialog"));
        Tap("LoadGameDialog/OKButton");
        Assert.False(Shown("LoadGameDialog"));
        Host.Wait(3);
        Assert.Equal("TitleScene", Runtime.scene);
    }

    [Fact]
    public void ToDoPanelIsNotShownAgainOnAContinuedGame()
    {
        // Continue with no solved flags must still keep the to-do panel hidden.
        Continue();
        Assert.False(Shown("ToDoPanel"));
    }

    [Fact]
    public void RackWheelsWrapFrom9To0AndDeskSlotsFromNToA()
    {
        NewGame();
        Tap("Rack1", "Rack1DoorLeftAnswer0");
        // Each wheel starts at 0, so nine taps give 9 and a tenth wraps to 0, checked on three
        // separate wheels.
        foreach (string wheel in new[] { "Rack1DoorLeftAnswer1", "Rack1DoorLeftAnswer0", "Rack1DoorLeftAnswer5" })
        {
            Tap(wheel, 9);
            Assert.Equal("9", Text(wheel + "/Wheel/Text"));
            Tap(wheel);
            Assert.Equal("0", Text(wheel + "/Wheel/Text"));
        }
        BackToWall();
        Tap("TVDesk", "TVDeskDoorLeft", "TVDeskDoorLeftAnswers");
        // Each letter slot starts at A, so thirteen taps give N and one more gives A again, a
        // cycle of fourteen letters.
        foreach (char letter in "BLAM")
        {
            Tap("TVDeskDoorLeftAnswer" + letter, 13);
            Assert.Equal("N", Text("TVDeskDoorLeftAnswer" + letter + "/Text"));
            Tap("TVDeskDoorLeftAnswer" + letter);
            Assert.Equal("A", Text("TVDeskDoorLeftAnswer" + letter + "/Text"));
        }
    }

    [Fact]
    public void SafeDialsHaveEightStopsSoFourteenLeftCountAsSix()
    {
        NewGame();
        Tap("Safe", "DialLeft");
        // Eight left taps return the dial to angle 0, so six more make fourteen in all and still
        // end on stop 6, which with two right taps opens the safe.
        Tap("DialLeft", 8);
        Assert.Equal(0f, Angles("DialLeft").z);
        Tap("DialLeft", 6);
        Tap("DialRight", 2);
        Assert.True(DataSaveLoad.SafeClear);
    }

    [Fact]
    public void AWrongKeyNeedsResetBeforeTheOrderCanMatch()
    {
        NewGame();
        Tap("TVDesk", "TVDeskDoorRight", "TVDeskDoorRightAnswers", "TVDeskDoorRightAnswerReset");
        string[] order = { "TVDeskDoorRightAnswerPianoFSharp", "TVDeskDoorRightAnswerPianoD", "TVDeskDoorRightAnswerPianoB", "TVDeskDoorRightAnswerPianoG" };
        // C is not in the order, so the four correct keys after it still leave the door shut until
        // Reset clears what was entered.
        Tap("TVDeskDoorRightAnswerPianoC");
        Tap(order);
        Assert.False(DataSaveLoad.TVDeskRightDoorClear);
        Tap("TVDeskDoorRightAnswerReset");
        Tap(order);
        Assert.True(DataSaveLoad.TVDeskRightDoorClear);
    }

    [Fact]
    public void AWrongCodeClearsTheCodeAndClearEmptiesIt()
    {
        NewGame();
        // The error sound is read from the Enter key after 3, 5, 4, and finishing with 6 and Enter
        // still fails. The second run shows that Clear after a wrong 359 lets 3546 open the door.
        Tap("CodeInput", "Clear", "3", "5", "4");
        Assert.Equal("MainDoorLockerErrorSE", SoundsOf("Enter"));
        Tap("6", "Enter");
        Assert.False(DataSaveLoad.MainDoorClear);
        Tap("3", "5", "9", "Clear", "3", "5", "4", "6", "Enter");
        Assert.True(DataSaveLoad.MainDoorClear);
    }

    [Fact]
    public void TheHintIsForTheFirstPuzzleNotYetSolved()
    {
        // The culture is fixed to en-US so the English hint texts are the ones compared.
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        var order = new (string solved, string hint)[]
        {
            ("", "There is something on the pillow."), ("SafeClear", "It might look like a letter"),
            ("TVDeskLeftDoorClear", "The PC's desktop"), ("TVDeskRightDoorClear", "There is something on the corner"),
            ("BoltClear", "Keypad of the calculator"), ("Rack1Clear", "Can set the switch"),
            ("LightSwitchClear", "Water is in the vase"), ("VaseWaterClear", "Let's make the room dark"),
        };
        var solved = new System.Collections.Generic.List<string>();
        // Flags accumulate, so each step continues a game with every flag listed so far and
        // expects the hint for the next puzzle in the list.
        foreach (var (flag, hint) in order)
        {
            solved.Add(flag);
            Continue(solved.ToArray());
            Tap("HintButton", "HintDialog/OKButton");
            Assert.StartsWith(hint, Text("HintText"));
        }
    }

    /// <summary>
    /// Each row pairs a screen size with expected aspect numbers and canvas match. 1920 by 1080
    /// expects the same 9:16 as 1080 by 1920, so orientation does not change the result. 1080 by
    /// 2160 expects 9:18, not 1:2, and taller screens expect a lower match, from 0.63 at 9:18 up to
    /// 1 at 3:4 and 4:5.
    /// </summary>
    [Theory]
    [InlineData(1080, 2160, 9, 18, 0.63f)]
    [InlineData(1080, 1920, 9, 16, 0.7f)]
    [InlineData(1200, 1920, 10, 16, 0.8f)]
    [InlineData(1280, 1920, 2, 3, 0.89f)]
    [InlineData(1536, 2048, 3, 4, 1f)]
    [InlineData(1600, 2000, 4, 5, 1f)]
    [InlineData(1920, 1080, 9, 16, 0.7f)]
    public void TheAspectFollowsHeightOverWidthAndSetsTheCanvasMatch(int width, int height, int x, int y, float match)
    {
        Screen.width = width;
        Screen.height = height;
        // The finally block restores 1080 by 1920 even when an assertion fails, so tests run after
        // this one start from that size.
        try
        {
            Continue();
            Assert.Equal((x, y), (ScreenSize.aspectX, ScreenSize.aspectY));
            Assert.Equal(match, Look("MainCanvas").GetComponent<CanvasScaler>().matchWidthOrHeight);
        }
        finally
        {
            Screen.width = 1080;
            Screen.height = 1920;
        }
    }

    [Fact]
    public void BackLeavesEachNestedViewOneLevelAtATime()
    {
        NewGame();
        // Each route taps into a nested view, then expects each Back to land on the listed status
        // in turn. A route ends where the next one starts, for example the TVDeskDoorRight route
        // stops at SceneTVDesk, from which TV is tapped.
        var routes = new (string[] taps, S[] backs)[]
        {
            (new[] { "Rack1", "Rack1DoorLeftAnswer1" }, new[] { S.SceneRack1, S.Scene1 }),
            (new[] { "TVDesk", "TVDeskDoorLeft", "TVDeskDoorLeftAnswers" }, new[] { S.SceneTVDeskDoorLeft, S.SceneTVDesk, S.Scene1 }),
            (new[] { "TVDesk", "TVDeskDoorRight", "TVDeskDoorRightAnswers" }, new[] { S.SceneTVDeskDoorRight, S.SceneTVDesk }),
            (new[] { "TV" }, new[] { S.SceneTVDesk, S.Scene1 }),
            (new[] { "MainTable", "Calculator" }, new[] { S.SceneMainTable, S.Scene1 }),
            (new[] { "Safe", "DialRight" }, new[] { S.SceneSafe, S.Scene1 }),
            (new[] { "Picture", "BoltUpLeft" }, new[] { S.ScenePicture }),
            (new[] { "PictureBox" }, new[] { S.ScenePicture, S.Scene1 }),
            (new[] { "Bed", "Sharp" }, new[] { S.Scene1 }),
        };
        foreach (var (taps, backs) in routes)
        {
            Tap(taps);
            foreach (S view in backs)
            {
                Tap("BackButton");
                View(view);
            }
        }
    }

    [Fact]
    public void WithFourSlotsFullAPickedItemIsNotAdded()
    {
        NewGame();
        // Three picks fill three slots and the second Screwdriver fills the fourth, so duplicates
        // are kept. The Vase tapped after that must neither be added nor leave the get dialog
        // showing.
        Tap("Screwdriver", "ItemGetDialog/OKButton", "LightSwitchItem", "ItemGetDialog/OKButton", "MainTable", "Vase", "ItemGetDialog/OKButton");
        Tap("Screwdriver", "ItemGetDialog/OKButton", "Vase", "ItemGetDialog/OKButton");
        Assert.Equal(
            new[] { ItemControl.ItemName_r.Screwdriver, ItemControl.ItemName_r.LightSwitch, ItemControl.ItemName_r.Vase, ItemControl.ItemName_r.Screwdriver },
            new[] { ItemControl.Item1, ItemControl.Item2, ItemControl.Item3, ItemControl.Item4 });
        Assert.False(Shown("ItemGetDialog"));
    }

    [Fact]
    public void LocksRefuseBeforeTheyAreSolved()
    {
        NewGame();
        // Each lock is tapped while unsolved: it plays its refusal sound and its door angle stays
        // 0. After four seconds the main door shows neither the invalid-input image nor the clear
        // panel.
        Tap("Rack1");
        Assert.Equal("NotOpenSE", SoundsOf("Rack1DoorLeft"));
        Assert.Equal(0f, Angles("Rack1DoorLeft").z);
        BackToWall();
        Tap("Safe");
        Assert.Equal("SafeDoorNotOpenSE", SoundsOf("SafeDoor"));
        Assert.Equal(0f, Angles("SafeDoor").y);
        BackToWall();
        Tap("TVDesk", "TVDeskDoorLeft");
        Assert.Equal("NotOpenSE", SoundsOf("TVDeskDoorLeft"));
        Tap("BackButton", "TVDeskDoorRight");
        Assert.Equal("NotOpenSE", SoundsOf("TVDeskDoorRight"));
        Assert.Equal(0f, Angles("TVDeskDoorRight").z);
        BackToWall();
        Tap("MainDoor");
        Host.Wait(4);
        Assert.False(Shown("InputInvalidImage") || Shown("ClearPanel"));
    }

    [Fact]
    public void UnderJapaneseTheToDoTextKeepsItsOwnTextAndSize()
    {
        // Under ja-JP the to-do text must keep its Japanese string at font size 14.
        CultureInfo.CurrentCulture = new CultureInfo("ja-JP");
        NewGame();
        Text toDo = Look("ToDoText").GetComponent<Text>();
        Assert.Equal("部屋から脱出しよう", toDo.text);
        Assert.Equal(14, toDo.fontSize);
    }
}
