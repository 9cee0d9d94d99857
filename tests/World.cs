using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Clears the world and the game's global flags before each test, and keeps what the scripts log.
/// </summary>
public abstract class World : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter log = new StringWriter();

    protected World()
    {
        Host.ClearWorld();
        CheatData.ZeroGMode = false;
        CheatData.UnlimitedLives = false;
        CheatData.NoDeath = false;
        PauseMenuData.Status = 0;
        PauseMenuData.TransitionRequested = false;
        Console.SetOut(log);
    }

    protected string Log => log.ToString();

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Host.RunFrame();
        }
    }

    /// <summary>Presses a key in one frame and releases it in the next.</summary>
    protected static void Tap(KeyCode key)
    {
        Input.Press(key);
        Host.RunFrame();
        Input.Release(key);
        Host.RunFrame();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }
}
