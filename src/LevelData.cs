/*
 * Serializable copy of a Level's five progress fields, taken in the constructor so that SaveLoad
 * can write it through JsonUtility.
 */
using UnityEngine;
[System.Serializable]
public class LevelData
{
    public bool isCompleted;
    public int score;
    public int coinsCollected;
    public bool specialCollected;
    public float timeTaken;


    public LevelData (Level level)
    {
        isCompleted = level.isCompleted;
        score = level.score;
        coinsCollected = level.coinsCollected;
        specialCollected = level.specialCollected;
        timeTaken = level.timeTaken;
    }

}
