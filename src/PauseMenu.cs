/*
 * Pause menu buttons: Quit and ExitToMainMenu act directly, while the other four call
 * PauseMenuLoader on Manager, which hides the pause menu and switches the active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    public GameObject Manager;

    public void Quit()
    {
        Application.Quit();
    }

    public void ExitToMainMenu()
    {
        SceneManager.LoadScene("NewMainMenu");
    }

    public void LoadMenu()
    {
        Manager.GetComponent<PauseMenuLoader>().Load();
    }

    public void Resume()
    {
        Manager.GetComponent<PauseMenuLoader>().Resume();
    }

    public void HelpAndMessages()
    {
        Manager.GetComponent<PauseMenuLoader>().HelpAndMessages();
    }

    public void Settings()
    {
        Manager.GetComponent<PauseMenuLoader>().Settings();
    }
}
