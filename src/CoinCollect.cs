/*
 * When the player touches this coin, it plays the coin sound, adds coin points to the Scoreboard,
 * then destroys itself so it scores only once.
 */
using UnityEngine;

public class CoinCollect : MonoBehaviour
{

    public GameObject Score;
    public GameObject SoundEffect;

    void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("Collider Entered.");
        if (other.tag == "Player")
        {
            SoundEffect.GetComponent<SoundEffect>().PlayCoin();
            Debug.Log("Sound Played!");
            Score.GetComponent<Scoreboard>().Coin();
            Destroy(gameObject);
        }
    }
}
