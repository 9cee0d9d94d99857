/*
 * Plays the run-right animator state when D goes down and the Idle state when D is released, then
 * updates the ready flags.
 */
using UnityEngine;

public class TestMCMain : MonoBehaviour
{
    public bool isLeft;
    public bool isReadyLeft;
    public bool isReadyRight;
    public bool isRight = true;

    Rigidbody2D rigidBody;
    public Animator animator;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.D)) //For Right Movement
        {
            gameObject.GetComponent<Animator>().Play("Base Layer.Run_Right_No_Gun");
        }

        if(Input.GetKeyUp(KeyCode.D)) // For Reseting Idle.
        {
            gameObject.GetComponent<Animator>().Play("Base Layer.Idle");

            // Releasing D clears the left flag and sets the right flag.
            isReadyLeft = false;
            isReadyRight = true;
        }
    }
}
