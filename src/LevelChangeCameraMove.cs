/*
 * Shifts this object 10 units right on each left mouse button release and 10 units left on each
 * right mouse button release.
 */
using UnityEngine;

public class LevelChangeCameraMove : MonoBehaviour
{

    public void NextLevel()
    {
        transform.Translate(Vector3.right * 10);
    }

    public void PreviousLevel()
    {
        transform.Translate(Vector3.left * 10);
    }


    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            NextLevel();
        }

        if (Input.GetMouseButtonUp(1))
        {
            PreviousLevel();
        }
    }
}
