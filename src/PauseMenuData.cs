using UnityEngine;
using UnityEngine.SceneManagement;

////PAUSE MENU STATUS CODES
////0 = UNINIT (APPLICATION START), 1 = PAUSED (MAIN MENU), 2 = PAUSE MENU, 3 = PAUSE MENU LOAD, 4 = PAUSE MENU SETTINGS, 5 = PAUSE MENU HELP & MESSAGES

public static class PauseMenuData
{
    /// <summary>
    /// Holds the status codes listed above and decides which menu scene shows its camera and
    /// canvas.
    /// </summary>
    public static int Status;
    public static Scene CurrentLevel;
    /// <summary>
    /// Set by whoever leaves a menu, cleared by the menu that shows itself next.
    /// </summary>
    public static bool TransitionRequested;
}
