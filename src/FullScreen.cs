/*
 * Applies the fullScreen flag to the screen every frame, so it overrides any other change.
 */
using UnityEngine;

public class FullScreen : MonoBehaviour
{
    public bool fullScreen;

    void Update()
    {
        if (fullScreen)
        {
            Screen.fullScreen = true;
        }
        else
        {
            Screen.fullScreen = false;
        }
    }
}
