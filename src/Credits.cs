/*
 * Credit page buttons that move between the two pages or return to the main menu by scene name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Credits : MonoBehaviour
{

    public void NextPage()
    {
        SceneManager.LoadScene("NewCreditsPage2");
    }

    public void MainMenu()
    {
        SceneManager.LoadScene("NewMainMenu");
    }

    public void PreviousPage()
    {
        SceneManager.LoadScene("NewCredits");
    }
}
