/*
 * Checks the menu scripts one screen at a time. Each test builds the objects a script needs by
 * hand, wires its fields, runs frames or calls the button methods directly. It then reads the
 * result from the active scene, the static flags, Screen, AudioListener or the UI components.
 * Scene changes are checked by name, or by build index 0 for the main menu.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : World
{
    static string ActiveScene => SceneManager.GetActiveScene().name;

    /// <summary>The options that the stand-in display's resolutions give, in its order.</summary>
    static readonly string[] ResolutionOptions = { "1280 x 720", "1600 x 900", "1920 x 1080" };

    static void AssertQuits(Action quit)
    {
        // Clears the world the test built, so each test calls this last.
        Host.ClearWorld();
        quit();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void MainMenuCreditsAndLoadManagerButtons()
    {
        CheatData.ZeroGMode = true;
        CheatData.UnlimitedLives = true;
        CheatData.NoDeath = true;
        // Every flag starts away from its default so the first frame's reset to off and status 0
        // can be seen.
        PauseMenuData.Status = 2;
        PauseMenuData.TransitionRequested = true;
        GameObject menu = new GameObject("Menu");
        MainMenu main = menu.AddComponent<MainMenu>();
        Credits credits = menu.AddComponent<Credits>();
        LoadManager load = menu.AddComponent<LoadManager>();
        menu.AddComponent<QuitOnEscape>();
        Host.RunFrame();
        Assert.False(CheatData.ZeroGMode || CheatData.UnlimitedLives || CheatData.NoDeath || PauseMenuData.TransitionRequested);
        Assert.Equal(0, PauseMenuData.Status);

        foreach ((Action button, string scene) in new (Action, string)[]
        {
            (main.CreditsButtonPressed, "Credits"), (main.HelpAndMessagesButtonPressed, "PlayTester Help And Messages"),
            (main.SettingsButtonPressed, "Settings"), (main.NewGameButtonPressed, "Controls"), (main.LoadButtonPressed, "Load"),
            (credits.NextPage, "NewCreditsPage2"), (credits.PreviousPage, "NewCredits"), (credits.MainMenu, "NewMainMenu")
        })
        {
            // Each button is checked only by the scene it leaves active; NewGameButtonPressed
            // opens Controls.
            button();
            Assert.Equal(scene, ActiveScene);
        }
        load.MainMenu();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);

        SceneManager.LoadScene("Credits");
        // The scene changes only on the frame the key goes up; on the frame it goes down it stays
        // at Credits.
        Input.Press(KeyCode.Escape);
        Host.RunFrame();
        Assert.Equal("Credits", ActiveScene);
        Input.Release(KeyCode.Escape);
        Host.RunFrame();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);

        AssertQuits(main.QuitButtonPressed);
        AssertQuits(load.Quit);
    }

    [Fact]
    public void CheatMenu()
    {
        CheatHandler cheats = new GameObject("Cheats").AddComponent<CheatHandler>();
        cheats.ActivationNote = new GameObject("Activated");
        cheats.DeactivationNote = new GameObject("Deactivated");
        // Starts hidden so that DeactivateAll showing it can be seen.
        cheats.DeactivationNote.SetActive(false);

        foreach ((Action activate, Func<bool> flag) in new (Action, Func<bool>)[]
        {
            (cheats.ActivateZeroG, () => CheatData.ZeroGMode), (cheats.ActivateUnlimitedLives, () => CheatData.UnlimitedLives),
            (cheats.ActivateNoDeath, () => CheatData.NoDeath)
        })
        {
            // Hidden again before each call, so the assert shows that this call showed the note.
            cheats.ActivationNote.SetActive(false);
            activate();
            Assert.True(flag());
            Assert.True(cheats.ActivationNote.activeSelf);
        }
        cheats.DeactivateAll();
        Assert.False(CheatData.ZeroGMode || CheatData.UnlimitedLives || CheatData.NoDeath);
        Assert.True(cheats.DeactivationNote.activeSelf);

        cheats.LoadTestMap();
        Assert.Equal("TestMap", ActiveScene);
        cheats.MainMenu();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        AssertQuits(cheats.Quit);
    }

    [Fact]
    public void SettingsScreen()
    {
        // Windowed screen, volume 0.4 and a toggle set on give the first frame something to sync.
        // The frame turns the toggle off to match the screen, fills the three resolutions, picks
        // index 2 and copies 0.4 into the slider.
        Screen.fullScreen = false;
        AudioListener.volume = 0.4f;
        SettingsHandler settings = new GameObject("Settings").AddComponent<SettingsHandler>();
        settings.FullScreenToggle = new GameObject("Toggle");
        Toggle toggle = settings.FullScreenToggle.AddComponent<Toggle>();
        toggle.isOn = true;
        settings.ResolutionDropDown = new GameObject("Dropdown");
        Dropdown dropdown = settings.ResolutionDropDown.AddComponent<Dropdown>();
        settings.VolumeSlider = new GameObject("Slider");
        Slider slider = settings.VolumeSlider.AddComponent<Slider>();
        Host.RunFrame();
        Assert.False(toggle.isOn);
        Assert.Equal(ResolutionOptions, dropdown.options.Select(o => o.text));
        Assert.Equal(2, dropdown.value);
        Assert.Equal(0.4f, slider.value);
        Assert.False(Screen.fullScreen);

        // Setting the dropdown's value calls its listeners, so picking index 0 applies 1280 x 720
        // and also turns full screen on.
        dropdown.value = 0;
        Assert.Equal((1280, 720, true), (Screen.width, Screen.height, Screen.fullScreen));

        // Each call flips Screen.fullScreen whatever the toggle shows: true to false here, false
        // to true below. ResolutionChangeFullScreenCheck copies Screen.fullScreen into the toggle.
        settings.RequestFullScreenChange();
        Assert.False(Screen.fullScreen);
        toggle.isOn = true;
        settings.ResolutionChangeFullScreenCheck();
        Assert.False(toggle.isOn);
        settings.RequestFullScreenChange();
        Assert.True(Screen.fullScreen);
        settings.ResolutionChangeFullScreenCheck();
        Assert.True(toggle.isOn);

        slider.value = 0.7f;
        settings.GlobalVolumeSliderSync();
        Assert.Equal(0.7f, AudioListener.volume);
        settings.MainMenu();
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        AssertQuits(settings.QuitGame);
    }

    [Fact]
    public void ResolutionAutoGrabAndFullScreenScripts()
    {
        ResolutionAutoGrab grab = new GameObject("Resolutions").AddComponent<ResolutionAutoGrab>();
        grab.ResolutionD = grab.gameObject.AddComponent<Dropdown>();
        FullScreen keep = new GameObject("Keep").AddComponent<FullScreen>();
        // The first frame lists the resolutions and selects index 2 but leaves this 1280 x 720
        // windowed screen as it is. Only the later pick of index 1 applies 1600 x 900 in full
        // screen.
        Screen.SetResolution(1280, 720, false);
        Host.RunFrame();
        Assert.Equal(ResolutionOptions, grab.ResolutionD.options.Select(o => o.text));
        Assert.Equal(2, grab.ResolutionD.value);
        Assert.Equal((1280, 720, false), (Screen.width, Screen.height, Screen.fullScreen));
        grab.ResolutionD.value = 1;
        Assert.Equal((1600, 900, true), (Screen.width, Screen.height, Screen.fullScreen));

        // Within these two frames the FullScreen component, with its field as it starts, has put
        // the screen windowed; with the field set true, one frame puts it back.
        Host.RunFrame();
        Host.RunFrame();
        Assert.False(Screen.fullScreen);
        keep.fullScreen = true;
        Host.RunFrame();
        Assert.True(Screen.fullScreen);
    }

    [Fact]
    public void LevelSelectCameraMovesOnButtonRelease()
    {
        Transform camera = new GameObject("Camera").AddComponent<LevelChangeCameraMove>().transform;

        // The camera moves only on release: 10 right for button 0, then 10 back for button 1.
        Input.PressMouse(0);
        Host.RunFrame();
        Assert.Equal(0, camera.position.x);
        Input.ReleaseMouse(0);
        Host.RunFrame();
        Assert.Equal(10, camera.position.x);
        Input.PressMouse(1);
        Host.RunFrame();
        Input.ReleaseMouse(1);
        Host.RunFrame();
        Assert.Equal(0, camera.position.x);
    }

    [Fact]
    public void KeyPromptsFollowOnlyTheirOwnKey()
    {
        foreach (KeyCode key in new[] { KeyCode.W, KeyCode.A, KeyCode.S, KeyCode.D })
        {
            // Each key gets a fresh world and prompt, so only that key's flag is set.
            Host.ClearWorld();
            FlashSprite flash = new GameObject("Prompt").AddComponent<FlashSprite>();
            flash.control = flash.gameObject.AddComponent<Image>();
            foreach (string prompt in new[] { "WDown", "ADown", "SDown", "DDown", "WUp", "AUp", "SUp", "DUp" })
            {
                // Each field gets its own sprite so Assert.Same can tell which one is shown.
                // GetField finds only public fields, and a name it can't find gives null and
                // throws here.
                typeof(FlashSprite).GetField(prompt).SetValue(flash, new Sprite(1, 1));
            }
            typeof(FlashSprite).GetField("is" + key).SetValue(flash, true);

            // A key the prompt doesn't follow leaves the image with no sprite.
            KeyCode other = key == KeyCode.W ? KeyCode.A : KeyCode.W;
            Tap(other);
            Assert.Null(flash.control.sprite);
            Input.Press(key);
            Host.RunFrame();
            Assert.Same(typeof(FlashSprite).GetField(key + "Down").GetValue(flash), flash.control.sprite);
            Input.Release(key);
            Host.RunFrame();
            Assert.Same(typeof(FlashSprite).GetField(key + "Up").GetValue(flash), flash.control.sprite);
        }
    }

    [Fact]
    public void HoverTextTurnsRedUnderTheMouse()
    {
        GameObject text = new GameObject("Level 1");
        text.AddComponent<MouseHover>();
        // Adding MouseHover alone brings the BoxCollider and the TextMesh.
        Assert.NotNull(text.GetComponent<BoxCollider>());
        TextMesh mesh = text.GetComponent<TextMesh>();
        Host.RunFrame();
        Assert.Equal(Color.white, mesh.color);
        // SendMessage calls the handler at once, so no frame runs between the colour checks.
        text.SendMessage("OnMouseEnter");
        Assert.Equal(Color.red, mesh.color);
        text.SendMessage("OnMouseExit");
        Assert.Equal(Color.white, mesh.color);
    }

    [Fact]
    public void AnimatorRunsRightWhileDIsDown()
    {
        GameObject mc = new GameObject("MC");
        Animator animator = mc.AddComponent<Animator>();
        TestMCMain test = mc.AddComponent<TestMCMain>();
        // Starts ready for left so that the flags swapping after the run right can be seen.
        test.isReadyLeft = true;

        Input.Press(KeyCode.D);
        Host.RunFrame();
        Assert.True(animator.IsPlaying("Base Layer.Run_Right_No_Gun"));
        Input.Release(KeyCode.D);
        Host.RunFrame();
        Assert.True(animator.IsPlaying("Base Layer.Idle"));
        Assert.True(test.isReadyRight);
        Assert.False(test.isReadyLeft);
    }
}
