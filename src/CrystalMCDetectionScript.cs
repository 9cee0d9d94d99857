/*
 * Tells the parent's HandShakeCrystal when the player enters this trigger, which makes the
 * crystal's rigidbody physics-driven.
 */
using UnityEngine;

public class CrystalMCDetectionScript : MonoBehaviour
{

    public GameObject Parent;

    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            Parent.GetComponent<HandShakeCrystal>().Detected();   
        }
    }

}
