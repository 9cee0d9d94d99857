using UnityEngine;

/// <summary>
/// Runs every frame.
/// </summary>
public class FullScreen : MonoBehaviour
{
    public bool fullScreen;

    void Update()
    {
        if (fullScreen)
        {
            Screen.fullScreen = Screen.fullScreen;
        }
        else
        {
            // When false this flips the mode every frame.
            Screen.fullScreen = !Screen.fullScreen;
        }
    }
}
