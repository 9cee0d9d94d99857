/*
 * Lists the screen's supported resolutions in a dropdown and applies the chosen one in full
 * screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResolutionAutoGrab : MonoBehaviour
{
    public Dropdown ResolutionD;

    /// <summary>
    /// Option i maps to resolutions[i] only if the dropdown starts with no options.
    /// </summary>
    Resolution[] resolutions;

    private void Start()
    {
        resolutions = Screen.resolutions;

        for (int i = 0; i < resolutions.Length; i++)
        {
            ResolutionD.options.Add(new Dropdown.OptionData(ResToString(resolutions[i])));

            // After the loop ends, the last entry stays selected.
            ResolutionD.value = i;
        }

        // One listener, added once the list is filled, so filling it changes no resolution.
        ResolutionD.onValueChanged.AddListener(R => Screen.SetResolution(resolutions[ResolutionD.value].width, resolutions[ResolutionD.value].height, true));


    }

    string ResToString(Resolution res)
    {
        return res.width + " x " + res.height;
    }
}
