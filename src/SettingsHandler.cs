using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Fills the settings UI from the current screen and audio state and applies the user's changes.
/// </summary>
public class SettingsHandler : MonoBehaviour
{
    public GameObject FullScreenToggle;
    public GameObject ResolutionDropDown;
    public GameObject VolumeSlider;

    Resolution[] resolutions;

    public void Awake()
    {
        resolutions = Screen.resolutions; //Stores the available resolutions from Screen.resolutions.

        if(Screen.fullScreen == true) //Facilitating the accrucy of the toggle.
        {
            FullScreenToggle.GetComponent<Toggle>().isOn = true;
        }
        else
        {
            FullScreenToggle.GetComponent<Toggle>().isOn = false;
        }

        for(int i = 0; i<resolutions.Length; i++) //Adds an option to the dropdown in the settings menu for each available resolution.
        {
            ResolutionDropDown.GetComponent<Dropdown>().options.Add(new Dropdown.OptionData(ResToString(resolutions[i])));
            // Selecting each index in turn leaves the last resolution in the list selected when
            // the loop ends.
            ResolutionDropDown.GetComponent<Dropdown>().value = i;
        }

        // One listener, added once the list is filled, so filling it changes no resolution.
        // SetResolution always forces fullscreen on.
        ResolutionDropDown.GetComponent<Dropdown>().onValueChanged.AddListener(delegate //Allows for resolution options to change resolution.
        {
            Screen.SetResolution(resolutions[ResolutionDropDown.GetComponent<Dropdown>().value].width, resolutions[ResolutionDropDown.GetComponent<Dropdown>().value].height, true);
        });
        VolumeSlider.GetComponent<Slider>().value = AudioListener.volume;
    }

    private string ResToString(Resolution res) //Clumps together the resolution into a string to print out in the canvas.
    {
        return res.width + " x " + res.height;
    }

    public void QuitGame() //Generic Method for quitting the game when summoned.
    {
        Application.Quit();
    }

    public void MainMenu() //Generic Method for returning to the Main Menu when summoned.
    {
        // Build index 0 must be the main menu scene.
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Flips the real fullscreen state rather than reading the toggle, so the two can drift apart
    /// if the toggle itself is set from code.
    /// </summary>
    public void RequestFullScreenChange() //Used to change the fullscreen option in the canvas.
    {
        if(Screen.fullScreen == true)
        {
            Screen.fullScreen = false;
        }
        else
        {
            Screen.fullScreen = true;
        }
    }

    public void ResolutionChangeFullScreenCheck() //Used by the OnValueChanged() Listener to force the physical toggle to re-aline with what the fullscreen value is after changing the resolution.
    {
        if(Screen.fullScreen == true)
        {
            FullScreenToggle.GetComponent<Toggle>().isOn = true;
        }
        else
        {
            FullScreenToggle.GetComponent<Toggle>().isOn = false;
        }
    }

    public void GlobalVolumeSliderSync() //Syncs the volume slider to the slider's new value adjustments.
    {
        // AudioListener.volume is global and runs from 0 to 1, so the slider should use the same
        // range.
        AudioListener.volume = VolumeSlider.GetComponent<Slider>().value;
    }
}
