using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Settings screen shown either from the main menu or over the pause menu.
/// </summary>
public class PauseMenuSettingsHandler : MonoBehaviour
{
    public GameObject Manager;
    public GameObject Camera;
    public GameObject Canvas;
    public GameObject EventSystem;
    public GameObject PauseMenuResumeButton;

    void Start()
    {
        // Status 0 means opened from the main menu: show the screen, hide the resume button and
        // stop polling.
        if (PauseMenuData.Status == 0)
        {
            Camera.SetActive(true);
            Canvas.SetActive(true);
            EventSystem.SetActive(true);
            PauseMenuResumeButton.SetActive(false);
            Manager.GetComponent<PauseMenuSettingsHandler>().enabled = false;
        }
    }

    /// <summary>
    /// Hands back to the pause menu scene, which reacts to status 2.
    /// </summary>
    public void ResumePauseMenu()
    {
        Camera.SetActive(false);
        Canvas.SetActive(false);
        EventSystem.SetActive(false);
        PauseMenuData.Status = 2;
        PauseMenuData.TransitionRequested = true;
        SceneManager.SetActiveScene(SceneManager.GetSceneByName("Pause Menu"));
    }

    void Update()
    {
        if ((PauseMenuData.Status == 4) & (PauseMenuData.TransitionRequested == true))
        {
            PauseMenuData.TransitionRequested = false;
            Camera.SetActive(true);
            Canvas.SetActive(true);
            EventSystem.SetActive(true);
        }
    }
}
