/*
 * Swaps a UI Image between pressed and released sprites for whichever of W, A, S and D this
 * instance is flagged to watch.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlashSprite : MonoBehaviour
{
    /// <summary>
    /// These flags choose the keys this Image reacts to; several can be set so that one Image shows
    /// more than one key.
    /// </summary>
    public bool isW;
    public bool isA;
    public bool isS;
    public bool isD;

    public Sprite WDown;
    public Sprite ADown;
    public Sprite SDown;
    public Sprite DDown;

    public Sprite WUp;
    public Sprite AUp;
    public Sprite SUp;
    public Sprite DUp;

    public Image control;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.W) && isW == true)
        {
            control.sprite = WDown;
        }


        if (Input.GetKeyDown(KeyCode.A) && isA == true)
        {
            control.sprite = ADown;
        }


        if (Input.GetKeyDown(KeyCode.S) && isS == true)
        {
            control.sprite = SDown;
        }


        if (Input.GetKeyDown(KeyCode.D) && isD == true)
        {
            control.sprite = DDown;
        }


        // Release checks come after press checks, so a key pressed and released in the same frame
        // ends on its Up sprite.
        if (Input.GetKeyUp(KeyCode.W) && isW == true)
        {
            control.sprite = WUp;
        }


        if (Input.GetKeyUp(KeyCode.A) && isA == true)
        {
            control.sprite = AUp;
        }


        if (Input.GetKeyUp(KeyCode.S) && isS == true)
        {
            control.sprite = SUp;
        }


        if (Input.GetKeyUp(KeyCode.D) && isD == true)
        {
            control.sprite = DUp;
        }

    }
}
