using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the pause-menu scenes additively when the level starts and switches the level on or off
/// through the shared static PauseMenuData flags.
/// </summary>
public class PauseMenuListener : MonoBehaviour
{
    public GameObject MC;
    public GameObject CameraLevel;

    void Start()
    {
        // Status 1 means gameplay and 2 means paused. The pause scene is expected to set it back
        // to 1 and leave TransitionRequested true so the block below re-enables play.
        PauseMenuData.Status = 1;
        StartCoroutine(LoadAllPauseMenuScenes());
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))       //Generic Code for the pause menu being summoned. Also makes PauseMenuData.Status return 2 when pressing escape while in the game.
        {
            // The current level is saved so the pause menu can return to it later.
            PauseMenuData.CurrentLevel = SceneManager.GetActiveScene();
            MC.GetComponent<MCMain>().enabled = false;
            CameraLevel.SetActive(false);
            PauseMenuData.Status = 2;
            PauseMenuData.TransitionRequested = true;
            // GetSceneByName only finds the scene after the additive load has finished; pressing
            // Escape earlier passes an invalid scene.
            SceneManager.SetActiveScene(SceneManager.GetSceneByName("Pause Menu"));
        }

        bool PauseMenuDeactivationConditions = PauseMenuData.Status == 1 && PauseMenuData.TransitionRequested == true; //Code for re-activating the scripts required for gameplay once the pause menu is exited from.

        if(PauseMenuDeactivationConditions)
        {
            PauseMenuData.TransitionRequested = false;
            MC.GetComponent<MCMain>().enabled = true;
            CameraLevel.SetActive(true);
        }
    }

    private IEnumerator LoadAllPauseMenuScenes()
    {
        var loadPauseMenu = SceneManager.LoadSceneAsync("Pause Menu", LoadSceneMode.Additive);
        var loadLoadMenu = SceneManager.LoadSceneAsync("Load", LoadSceneMode.Additive);
        var loadSettingsMenu = SceneManager.LoadSceneAsync("Settings", LoadSceneMode.Additive);
        var loadHelpAndMessages = SceneManager.LoadSceneAsync("PlayTester Help And Messages", LoadSceneMode.Additive);

        // Only waits while the pause scene is still loading and all the others have finished.
        while (loadPauseMenu.isDone == false & loadLoadMenu.isDone == true & loadSettingsMenu.isDone == true & loadHelpAndMessages.isDone == true)
        {
            yield return null; 
        }       
    }
}
