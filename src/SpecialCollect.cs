using UnityEngine;

/// <summary>
/// A pickup that reports a special item to Scoreboard once and then destroys itself. It needs a
/// trigger collider, and the player object must carry the "Player" tag.
/// </summary>
public class SpecialCollect : MonoBehaviour
{
    public GameObject Score;

    private void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("Collider Entered.");
        if(other.tag == "Player")
        {
            Score.GetComponent<Scoreboard>().SpecialItem();
            Destroy(gameObject);
        }
    }
}
