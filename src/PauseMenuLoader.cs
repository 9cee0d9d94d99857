/*
 * Drives pause menu navigation through PauseMenuData. Each page method hides the pause menu's
 * camera, canvas and event system, sets that page's status code, raises TransitionRequested and
 * makes the page's scene active; the page's handler then shows itself in Update and clears the
 * flag. Update here does the same when a page sets Status 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuLoader : MonoBehaviour
{
    public GameObject Camera;
    public GameObject Canvas;
    public GameObject EventSystem;

    void Update()
    {
        if((PauseMenuData.Status == 2) & (PauseMenuData.TransitionRequested == true))
        {
            PauseMenuData.TransitionRequested = false;
            Camera.SetActive(true);
            Canvas.SetActive(true);
            EventSystem.SetActive(true);
        }
    }

    public void Resume()
    {
        Camera.SetActive(false);
        Canvas.SetActive(false);
        EventSystem.SetActive(false);
        PauseMenuData.Status = 1;
        PauseMenuData.TransitionRequested = true;
        // This assumes CurrentLevel holds a loaded scene, because SetActiveScene cannot activate a
        // scene that isn't loaded.
        SceneManager.SetActiveScene(PauseMenuData.CurrentLevel);
    }

    public void Load()
    {
        Camera.SetActive(false);
        Canvas.SetActive(false);
        EventSystem.SetActive(false);
        PauseMenuData.Status = 3;
        PauseMenuData.TransitionRequested = true;
        // GetSceneByName finds only loaded scenes, so the Load scene must already be loaded.
        SceneManager.SetActiveScene(SceneManager.GetSceneByName("Load"));
    }

    public void Settings()
    {
        Camera.SetActive(false);
        Canvas.SetActive(false);
        EventSystem.SetActive(false);
        PauseMenuData.Status = 4;
        PauseMenuData.TransitionRequested = true;
        SceneManager.SetActiveScene(SceneManager.GetSceneByName("Settings"));
    }

    public void HelpAndMessages()
    {
        Camera.SetActive(false);
        Canvas.SetActive(false);
        EventSystem.SetActive(false);
        PauseMenuData.Status = 5;
        PauseMenuData.TransitionRequested = true;
        SceneManager.SetActiveScene(SceneManager.GetSceneByName("PlayTester Help And Messages"));
    }
}
