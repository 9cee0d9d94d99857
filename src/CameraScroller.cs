/*
 * Moves this object 19.1 units right each time CameraScroll is called.
 */
using UnityEngine;

public class CameraScroller : MonoBehaviour
{
    public void CameraScroll()
    {
        transform.Translate(Vector2.right * 19.1f);
    }
}
