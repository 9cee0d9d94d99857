using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// On player contact, moves the player's respawn point to this checkpoint and scrolls the camera
/// one step.
/// </summary>
public class Checkpoint : MonoBehaviour
{

    public GameObject MC;
    public GameObject Camera;
    public float checkpointX = 9.712f;
    public float checkpointY = -0.435f;
    public bool checkpointTriggerable = true;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player" & checkpointTriggerable == true)
        {
            // Cleared here, so entering again neither moves the respawn point nor scrolls the camera.
            checkpointTriggerable = false;
            // The respawn point is offset 1.28 units up and right; with the defaults that gives
            // 10.992, 0.845.
            MC.GetComponent<MCMain>().resetX = checkpointX + 1.28f;
            MC.GetComponent<MCMain>().resetY = checkpointY + 1.28f;
            Camera.GetComponent<CameraScroller>().CameraScroll();
        }
    }

}
