using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in statics: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays through the scenes that example/ builds, with its tap, drag and wait.
public abstract class GameTest
{
    // No saved game, New game, and one second into PlayScene.
    protected static void NewGame()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
        Host.Start();
        Tap("NewGameButton");
        Host.Wait(4);
    }

    // A saved game with these PlayerPrefs keys set to 1, continued from the title.
    protected static void Continue(params string[] keys)
    {
        PlayerPrefs.DeleteAll();
        foreach (string key in keys.Append("SaveData").Append("NewPlay"))
        {
            PlayerPrefs.SetInt(key, 1);
        }
        PlayerPrefs.Save();
        Host.Start();
        Tap("LoadGameButton");
        Host.Wait(3);
    }

    protected static void Tap(params string[] names)
    {
        foreach (string name in names)
        {
            Assert.Null(Host.Tap(name));
        }
    }

    protected static void Tap(string name, int times)
    {
        for (int i = 0; i < times; i++)
        {
            Tap(name);
        }
    }

    protected static void BackToWall()
    {
        while (Look("BackButton").activeSelf)
        {
            Tap("BackButton");
        }
    }

    protected static GameObject Look(string name) => Runtime.Find(name, true);

    protected static bool Shown(string name) => Look(name).activeSelf;

    protected static string Text(string name) => Look(name).GetComponent<UnityEngine.UI.Text>().text;

    protected static Vector3 Angles(string name) => Look(name).transform.localEulerAngles;

    protected static void View(CameraScenes.SceneStatus_r view) => Assert.Equal(view, CameraScenes.SceneStatus);

    // The clips that these taps play.
    protected static string SoundsOf(params string[] names)
    {
        Sounds();
        Tap(names);
        return Sounds();
    }

    // The clips played since the last call.
    protected static string Sounds()
    {
        string sounds = string.Join(" ", Runtime.played);
        Runtime.played.Clear();
        return sounds;
    }
}
