/*
 * Holds one level's progress; Start zeroes every value and logs the persistent data path that
 * SaveLoad writes to.
 */
using UnityEngine;



public class Level : MonoBehaviour
{
    public bool isCompleted;
    public int score;
    public int coinsCollected;
    public bool specialCollected;
    public float timeTaken;



    void Start()
    {
        Debug.Log(Application.persistentDataPath);
        isCompleted = false;
        score = 0;
        coinsCollected = 0;
        specialCollected = false;
        timeTaken = 0;

    }

}
