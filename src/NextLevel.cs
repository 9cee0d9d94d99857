/*
 * Loads the scene at build index NextLevelNo as soon as the player enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextLevel : MonoBehaviour
{
    public int NextLevelNo;
    
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            SceneManager.LoadScene(NextLevelNo);
        }
    }

}
