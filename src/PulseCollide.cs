/*
 * Decides what a pulse does when it touches a collider, based on that collider's tag. Bounds and
 * any tag not handled below end the pulse; Platform records the struck object, asks
 * PlatformCreation on GameManager to build pieces and ends the pulse; Player, GameComponents,
 * CrystalDetectionBox and MainCamera only log. Every ending path clears MCMain.PulseRunning before
 * calling Destroy.
 */
using UnityEngine;

public class PulseCollide : MonoBehaviour
{

    public GameObject GameManager;
    public GameObject Pulse;
    public GameObject platformHit;
    public string FireType;
    public GameObject MC;

    void Start()
    {
        // Copied once at Start, so later changes to MCMain's publicFireType do not reach this
        // pulse.
        FireType = MC.GetComponent<MCMain>().publicFireType;
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        Debug.Log("Pulse hit an object");
        Debug.Log("This Object is Tagged: " + other.tag);

        // Six tags are handled; any other tag falls into this branch and ends the pulse the same
        // way Bounds does.
        if (other.tag != "Player" && other.tag != "Platform" && other.tag != "GameComponents" && other.tag != "MainCamera" && other.tag != "CrystalDetectionBox" && other.tag != "Bounds")
        {
            Debug.LogWarning("Pulse Hit Something Else, removing Pulse.");
            MC.GetComponent<MCMain>().PulseRunning = false;
            Destroy(Pulse);

        }
        else if (other.tag == "Platform")
        {
            Debug.LogError("Check For Side Hit, set Side to a string, saying either direction, for easy editing in future. It will be set to left in this instance");
            string SideHit = "Left";
            // Set before the call because CreatePlatform reads platformHit back from the
            // PulseCollide on its own Pulse reference.
            platformHit = other.gameObject;
            Debug.Log("Pulse Hit Platform!");
            
            // Only a Blue FireType can build pieces; values other than Blue or Orange make
            // CreatePlatform log an error.
            GameManager.GetComponent<PlatformCreation>().CreatePlatform(FireType, SideHit);
            Debug.Log("Data Sent to GameManager, Terminating Pulse");
            MC.GetComponent<MCMain>().PulseRunning = false;
            Destroy(Pulse);
        }
        else if (other.tag == "Player")
        {
            Debug.LogWarning("Pulse hit Player, this is to be expected when launching pulse, however clipping could cause issues with Pulse's rigidbody. Try and mitigate this.");
        }
        else if (other.tag == "GameComponents")
        {
            //do nothing, just reading
            Debug.Log("Pulse Hit Game Component, this is normal.");
        }
        else if (other.tag == "CrystalDetectionBox")
        {
            //do nothing, just reading
            Debug.Log("Pulse Hit Falling Crystal Detection Box, this is normal.");
        }
        else if (other.tag == "MainCamera")
        {
            Debug.LogWarning("Pulse hit the main camera... somehow.");
        }
        else if (other.tag == "Bounds")
        {
            Debug.Log("Pulse Hit Edges, Removing Pulse");
            MC.GetComponent<MCMain>().PulseRunning = false;
            Destroy(Pulse);
        }
        else
        {
            Debug.LogError("Error! Unhandled Exception - Pulse collided with unexpected collider, that is not classed as GameComponent, Platform, Player or the Main Camera");
        }
    }


}
