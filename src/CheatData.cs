/*
 * Three cheat flags; being static, they persist across scene loads.
 */
using UnityEngine;

public static class CheatData
{
    public static bool ZeroGMode;
    public static bool UnlimitedLives;
    public static bool NoDeath;
}
