/*
 * When the player enters this trigger, runs MCMain.CrystalDeath on the player and then destroys
 * the Parent object.
 */
using UnityEngine;

public class DeathDetection : MonoBehaviour
{

    public GameObject MC;
    public GameObject Parent;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player") 
        {
            Debug.Log("Player Collision Detected! Triggering CrystalDeath... (MCMain)");
            // This runs before Destroy, while Parent still exists.
            MC.GetComponent<MCMain>().CrystalDeath();
            Debug.Log("Crystal Death Triggered. Destroying Parent and Children.");
            Destroy(Parent);
            Debug.LogError("Error! Script still running after parent removal.");
        }



    }

}
