using UnityEngine;
using UnityEngine.SceneManagement;

public class SettingCtrl : MonoBehaviour
{
    public void SettingButton_Click()
    {
        ItemControl.SettingPanel.SetActive(true);
    }

    public void SettingPanel_CancelButton_Click()
    {
        ItemControl.SettingPanel.SetActive(false);
    }

    public void HomeButtton()
    {
        ItemControl.SettingPanel.SetActive(false);
        ItemControl.HomeDialog.SetActive(true);
    }

    public void HomeButton_OKButton_Click()
    {
        // Loads the title scene by name, so that name must be in the build's scene list.
        SceneManager.LoadScene("TitleScene");
    }

    public void HomeButton_CancelButton_Click()
    {
        ItemControl.HomeDialog.SetActive(false);
    }

    public void ToDoButton()
    {
        ItemControl.SettingPanel.SetActive(false);
        ItemControl.ToDoPanel.SetActive(true);
    }

    public void ToDoPanel_CancelButton_Click()
    {
        ItemControl.ToDoPanel.SetActive(false);
    }


    void Start()
    {

    }

    void Update()
    {
        
    }
}
