/*
 * Colours a TextMesh with normallyColor by default and with mouseHoverColor while the pointer is
 * over its BoxCollider.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
[RequireComponent(typeof(TextMesh))]
public class MouseHover : MonoBehaviour
{
    public Color normallyColor = Color.white;
    public Color mouseHoverColor = Color.red;

    TextMesh TextMesh;

    // Use this for initialization
    void Start()
    {
        // RequireComponent guarantees that the TextMesh exists; the mouse handlers rely on this
        // Start having run.
        this.TextMesh = this.GetComponent<TextMesh>();
        this.TextMesh.color = this.normallyColor; 
    }

    void OnMouseEnter()
    {
        this.TextMesh.color = this.mouseHoverColor;
    }

    void OnMouseExit()
    {
        this.TextMesh.color = this.normallyColor;
    }
}
