/*
 * Main menu buttons that load scenes by name or quit; Start resets the shared cheat and pause
 * state so nothing carries over from an earlier visit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    private void Start()
    {
        CheatData.ZeroGMode = false;
        CheatData.UnlimitedLives = false;
        CheatData.NoDeath = false;
        PauseMenuData.TransitionRequested = false;
        // Status 0 tells the help, settings and load handlers that they were opened from here and
        // not from the pause menu.
        PauseMenuData.Status = 0;
    }

    public void QuitButtonPressed()
    {
        Application.Quit();
    }



    public void CreditsButtonPressed()
    {
        SceneManager.LoadScene("Credits");
    }

    public void HelpAndMessagesButtonPressed()
    {
        SceneManager.LoadScene("PlayTester Help And Messages");
    }

    public void SettingsButtonPressed()
    {
        SceneManager.LoadScene("Settings");
    }

    public void NewGameButtonPressed()
    {
            SceneManager.LoadScene("Controls");
    }

    public void LoadButtonPressed()
    {
        SceneManager.LoadScene("Load");
    }
}
