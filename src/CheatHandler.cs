/*
 * Handles the cheat menu buttons: each Activate method sets one CheatData flag and shows
 * ActivationNote, DeactivateAll clears all three and shows DeactivationNote, and the other methods
 * load a scene or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class CheatHandler : MonoBehaviour
{
    public GameObject ActivationNote;
    public GameObject DeactivationNote;

    public void LoadTestMap()
    {
        SceneManager.LoadScene("TestMap");
    }

    public void ActivateZeroG()
    {
        CheatData.ZeroGMode = true;
        // The notes are only switched on; nothing in this class hides them again.
        ActivationNote.SetActive(true);
    }
    
    public void ActivateUnlimitedLives()
    {
        CheatData.UnlimitedLives = true;
        ActivationNote.SetActive(true); 
    }
    
    public void ActivateNoDeath()
    {
        CheatData.NoDeath = true;
        ActivationNote.SetActive(true);
    }

    public void DeactivateAll()
    {
        CheatData.ZeroGMode = false;
        CheatData.UnlimitedLives = false;
        CheatData.NoDeath = false;

        DeactivationNote.SetActive(true);
    }

    public void Quit()
    {
        Application.Quit();
    }

    public void MainMenu()
    {
        // Index 0 is the first scene in the build list.
        SceneManager.LoadScene(0);
    }


}
