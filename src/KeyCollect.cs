/*
 * Adds key points to the Scoreboard when the player touches this key, then destroys the key.
 */
using UnityEngine;

public class KeyCollect : MonoBehaviour
{

    public GameObject Score;


    void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("Collider Entered.");
        if (other.tag == "Player")
        {
            Score.GetComponent<Scoreboard>().Key();
            Destroy(gameObject);
        }
    }
}
