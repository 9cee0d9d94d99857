/*
 * Shows or hides the load scene's camera, canvas and event system, whether the scene is opened
 * from the main menu or from the pause menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuLoadManager : MonoBehaviour
{
    public GameObject Manager;
    public GameObject Camera;
    public GameObject Canvas;
    public GameObject EventSystem;
    public GameObject PauseMenuResumeButton;

    void Start()
    {
        // At Status 0 no pause menu is running: the page stays shown, the resume button is hidden,
        // and Manager's component is disabled so its Update stops.
        if (PauseMenuData.Status == 0)
        {
            Camera.SetActive(true);
            Canvas.SetActive(true);
            EventSystem.SetActive(true);
            PauseMenuResumeButton.SetActive(false);
            Manager.GetComponent<PauseMenuLoadManager>().enabled = false;
        }
    }

    /// <summary>
    /// Status 2 makes PauseMenuLoader's Update show the pause menu again.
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
        // Status 3 is set by PauseMenuLoader.Load.
        if ((PauseMenuData.Status == 3) & (PauseMenuData.TransitionRequested == true))
        {
            PauseMenuData.TransitionRequested = false;
            Camera.SetActive(true);
            Canvas.SetActive(true);
            EventSystem.SetActive(true);
        }
    }
}
