/*
 * Calls the player's FloorDeath each time the player enters this trigger; the trigger itself stays
 * in place.
 */
using UnityEngine;

public class DeathRattle : MonoBehaviour
{

    public GameObject MC;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Debug.Log("The player collided with the deathrattle.");
            MC.GetComponent<MCMain>().FloorDeath();
        }
    }

}
