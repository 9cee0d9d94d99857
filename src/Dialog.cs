/*
 * Only logs a message when the player enters this trigger.
 */
using UnityEngine;

public class Dialog : MonoBehaviour
{

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Debug.Log("Dialog Triggered");
        }
    }
}
