/*
 * Runs the title screen: new game, continue and their dialogs, each leading into PlayScene behind
 * a fade. DataSaveLoad.SaveData tells whether a game exists, and starting a new game clears every
 * PlayerPrefs key before setting it again. The dialogs and the fade image are found in Awake and
 * hidden in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleCtrl : MonoBehaviour
{
    GameObject FadeOutImage;
    GameObject NewGameDialog;
    GameObject LoadGameDialog;

    void Awake()
    {
        // GameObject.Find only returns active objects, so these must be active in the scene and
        // are looked up before Start hides them.
        FadeOutImage = GameObject.Find("FadeOutImage");
        NewGameDialog = GameObject.Find("NewGameDialog");
        LoadGameDialog = GameObject.Find("LoadGameDialog");
    }
    void Start()
    {
        FadeOutImage.SetActive(false);
        NewGameDialog.SetActive(false);
        LoadGameDialog.SetActive(false);
    }
    void Update()
    {
        Debug.Log(DataSaveLoad.SaveData);
    }

    public void NewGameButton_Click()
    {
        AudioControl.audioSource.clip = AudioControl.TitleButtonSE;
        AudioControl.audioSource.Play();

        // True when SaveData is false: with no game yet the new game starts at once, otherwise a
        // confirm dialog guards the overwrite.
        if (!DataSaveLoad.SaveData == true)
        {
            NewGame_Start();
        }
        else
        {
            NewGameDialog.SetActive(true);
        }
    }
    public void NewGameDialog_OKButton_Click()
    {
        NewGameDialog.SetActive(false);
        NewGame_Start();
    }

    public void NewGameDialog_CancelButton_Click()
    {
        NewGameDialog.SetActive(false);
    }

    void NewGame_Start()
    {
        // Wipes every PlayerPrefs value, then marks a game as existing.
        PlayerPrefs.DeleteAll();
        DataSaveLoad.SaveData = true;
        FadeOutImage.SetActive(true);
        // The fade image shows now, the fade-out begins at 1 second and PlayScene loads at 3
        // seconds. Continuing loads at 2 seconds instead.
        StartCoroutine(DelayControl.DelayMethod(1.0f, () =>
        {
            FadeOutImage.gameObject.GetComponent<FadeController>().isFadeOut = true;
        }));
        StartCoroutine(DelayControl.DelayMethod(3.0f, () =>
        {
            SceneManager.LoadScene("PlayScene");
        }));
    }

    public void LoadGameButtonCLick()
    {
        if (DataSaveLoad.SaveData == true)
        {
            AudioControl.audioSource.clip = AudioControl.TitleButtonSE;
            AudioControl.audioSource.Play();
            FadeOutImage.SetActive(true);
            StartCoroutine(DelayControl.DelayMethod(1.0f, () =>
            {
                FadeOutImage.gameObject.GetComponent<FadeController>().isFadeOut = true;
            }));
            StartCoroutine(DelayControl.DelayMethod(2.0f, () =>
            {
                SceneManager.LoadScene("PlayScene");
            }));
        }
        else
        {
            // With no saved game, continue only shows a notice, which its OK closes.
            LoadGameDialog.SetActive(true);
        }
    }
    public void LoadGameDialog_OKButton_Click()
    {
        LoadGameDialog.SetActive(false);
    }
}
