/*
 * Keeps a running score shown in this object's Text: Coin adds 100, Key adds 500 and SpecialItem
 * adds 1000, and each rewrites the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scoreboard : MonoBehaviour
{
    public int scoreValue = 0;
    public Text scoreText;

    void Start()
    {
        // Replaces any Text assigned in the inspector with the one on this GameObject.
        scoreText = GetComponent<Text>();
        scoreText.text = "Score : " + scoreValue;
    }

    public void Coin()
    {
        Debug.Log("Score code began");
        // For example, two coins and then a key give 100, 200, then 700.
        scoreValue = scoreValue + 100;
        scoreText.text = "Score: " + scoreValue;
        Debug.Log("Score updated");
    }

    public void Key()
    {
        Debug.Log("Score Code Began");
        scoreValue = scoreValue + 500;
        scoreText.text = "Score: " + scoreValue;
        Debug.Log("Score Updated");
    }

    public void SpecialItem()
    {
        Debug.Log("Score Code Began");
        scoreValue = scoreValue + 1000;
        scoreText.text = "Score: " + scoreValue;
        Debug.Log("Score Updated");
    }


}
