/*
 * Checks the pause menu and its three sub-screens as a chain of shown and hidden screens.
 * MenuScreen makes each screen's four objects and hands them by reflection to whichever handler
 * fields exist, so the handlers see the objects the asserts read. The first test walks from the
 * level to the pause menu, through each sub-screen and back. At each step it checks
 * PauseMenuData.Status, the active scene and the shown screen. The second test opens the
 * sub-screens from the main menu instead.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PauseMenuTests : World
{
    /// <summary>A menu scene's camera, canvas and event system (hidden) and resume button.</summary>
    class MenuScreen
    {
        public readonly GameObject[] parts;

        public MenuScreen(string scene)
        {
            // Same order as the field names in Join; the first three start hidden, the resume
            // button active.
            parts = new[] { "Camera", "Canvas", "EventSystem", "Resume" }.Select(p => new GameObject(scene + " " + p)).ToArray();
            for (int i = 0; i < 3; i++)
            {
                parts[i].SetActive(false);
            }
        }

        /// <summary>
        /// Only the first three parts count, so the resume button can be on or off either way.
        /// </summary>
        public bool Shows => parts.Take(3).All(p => p.activeSelf);
        public bool Hidden => !parts.Take(3).Any(p => p.activeSelf);

        /// <summary>The scene's handler on its own manager object, joined as the scene joins it.</summary>
        public T Handler<T>() where T : MonoBehaviour
        {
            T handler = new GameObject(typeof(T).Name).AddComponent<T>();
            // GetField gives null for a type without a public Manager field, and the call is then
            // skipped.
            typeof(T).GetField("Manager")?.SetValue(handler, handler.gameObject);
            return Join(handler);
        }

        public T Join<T>(T handler) where T : MonoBehaviour
        {
            string[] fields = { "Camera", "Canvas", "EventSystem", "PauseMenuResumeButton" };
            for (int i = 0; i < 4; i++)
            {
                // A field the type lacks is skipped, so one Join serves every handler.
                typeof(T).GetField(fields[i])?.SetValue(handler, parts[i]);
            }
            return handler;
        }
    }

    readonly MenuScreen pause = new MenuScreen("Pause Menu");
    readonly MenuScreen load = new MenuScreen("Load");
    readonly MenuScreen settings = new MenuScreen("Settings");
    readonly MenuScreen help = new MenuScreen("PlayTester Help And Messages");

    [Fact]
    public void PauseOpenEachScreenAndResume()
    {
        SceneManager.LoadScene("Level 1");
        GameObject mc = Program.BuildLevel();
        GameObject levelCamera = GameObject.Find("Main Camera");
        PauseMenuListener listener = new GameObject("Listener").AddComponent<PauseMenuListener>();
        listener.MC = mc;
        listener.CameraLevel = levelCamera;
        PauseMenu menu = pause.Handler<PauseMenu>();
        // The loader shares the pause menu's manager object and screen objects.
        pause.Join(menu.Manager.AddComponent<PauseMenuLoader>());
        PauseMenuLoadManager loadHandler = load.Handler<PauseMenuLoadManager>();
        PauseMenuSettingsHandler settingsHandler = settings.Handler<PauseMenuSettingsHandler>();
        HelpAndMessagesPauseMenuHandler helpHandler = help.Handler<HelpAndMessagesPauseMenuHandler>();

        Host.RunFrame();
        // After the first frame, status 1 means in a level. The four menu scenes are loaded, every
        // screen is hidden and the three sub-handlers are on.
        Assert.Equal(1, PauseMenuData.Status);
        Assert.False(PauseMenuData.TransitionRequested);
        foreach (string scene in new[] { "Pause Menu", "Load", "Settings", "PlayTester Help And Messages" })
        {
            Assert.True(SceneManager.GetSceneByName(scene).IsValid());
        }
        Assert.True(load.Hidden && settings.Hidden && help.Hidden && pause.Hidden);
        Assert.True(loadHandler.enabled && settingsHandler.enabled && helpHandler.enabled);

        Input.Press(KeyCode.Escape);
        // The Escape frame pauses at once: it disables the player and the level camera, sets
        // status 2 and activates the Pause Menu scene. The screen only shows after the next frame.
        Host.RunFrame();
        Input.Release(KeyCode.Escape);
        Assert.False(mc.GetComponent<MCMain>().enabled);
        Assert.False(levelCamera.activeSelf);
        Assert.Equal(2, PauseMenuData.Status);
        Assert.Equal("Pause Menu", SceneManager.GetActiveScene().name);
        Host.RunFrame();
        Assert.True(pause.Shows);

        // Status 3, 4 and 5 mark the load, settings and help screens. Each open or resume switches
        // the scene and hides at once, and showing the new screen waits a frame.
        foreach ((Action open, Action resume, int status, MenuScreen screen, string scene) in new (Action, Action, int, MenuScreen, string)[]
        {
            (menu.LoadMenu, loadHandler.ResumePauseMenu, 3, load, "Load"),
            (menu.Settings, settingsHandler.ResumePauseMenu, 4, settings, "Settings"),
            (menu.HelpAndMessages, helpHandler.ResumePauseMenu, 5, help, "PlayTester Help And Messages")
        })
        {
            open();
            Assert.True(pause.Hidden);
            Assert.Equal(status, PauseMenuData.Status);
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
            Host.RunFrame();
            Assert.True(screen.Shows);

            resume();
            Assert.True(screen.Hidden);
            Assert.Equal(2, PauseMenuData.Status);
            Assert.Equal("Pause Menu", SceneManager.GetActiveScene().name);
            Host.RunFrame();
            Assert.True(pause.Shows);
        }

        menu.Resume();
        Assert.True(pause.Hidden);
        Assert.Equal(1, PauseMenuData.Status);
        Assert.Equal("Level 1", SceneManager.GetActiveScene().name);
        Host.RunFrame();
        Assert.True(mc.GetComponent<MCMain>().enabled);
        Assert.True(levelCamera.activeSelf);

        menu.ExitToMainMenu();
        Assert.Equal("NewMainMenu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ScreensOpenedFromTheMainMenuShowThemselvesWithoutResume()
    {
        new GameObject("Main Menu").AddComponent<MainMenu>();
        MonoBehaviour[] handlers = { load.Handler<PauseMenuLoadManager>(), settings.Handler<PauseMenuSettingsHandler>(), help.Handler<HelpAndMessagesPauseMenuHandler>() };

        Host.RunFrame();
        foreach (MenuScreen screen in new[] { load, settings, help })
        {
            Assert.True(screen.Shows);
            // The resume button began active, so a handler has hidden it; each handler ends
            // disabled.
            Assert.False(screen.parts[3].activeSelf);
        }
        Assert.All(handlers, h => Assert.False(h.enabled));
    }
}
