// Stands in for the Unity engine: the keyboard and mouse, which the host presses and releases.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        W,
        A,
        S,
        D,
        Escape
    }

    /// <summary>Down and up are true only in the frame after the change; held until released.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        static readonly HashSet<int> buttonsHeld = new HashSet<int>();
        static readonly HashSet<int> buttonsDown = new HashSet<int>();
        static readonly HashSet<int> buttonsUp = new HashSet<int>();

        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static bool GetMouseButtonDown(int button) => buttonsDown.Contains(button);
        public static bool GetMouseButtonUp(int button) => buttonsUp.Contains(button);

        /// <summary>The host's part.</summary>
        public static void Press(KeyCode key)
        {
            if (held.Add(key))
            {
                down.Add(key);
            }
        }

        /// <summary>The host's part.</summary>
        public static void Release(KeyCode key)
        {
            if (held.Remove(key))
            {
                up.Add(key);
            }
        }

        /// <summary>The host's part: 0 is the left button, 1 the right.</summary>
        public static void PressMouse(int button)
        {
            if (buttonsHeld.Add(button))
            {
                buttonsDown.Add(button);
            }
        }

        /// <summary>The host's part.</summary>
        public static void ReleaseMouse(int button)
        {
            if (buttonsHeld.Remove(button))
            {
                buttonsUp.Add(button);
            }
        }

        internal static void ClearEdges()
        {
            down.Clear();
            up.Clear();
            buttonsDown.Clear();
            buttonsUp.Clear();
        }

        internal static void Reset()
        {
            ClearEdges();
            held.Clear();
            buttonsHeld.Clear();
            mousePosition = new Vector3(0, 0, 0);
        }
    }
}
