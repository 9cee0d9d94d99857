/*
 * Returns to build index 0 when the Escape key is released.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class QuitOnEscape : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            SceneManager.LoadScene(0);
        }
    }

}
