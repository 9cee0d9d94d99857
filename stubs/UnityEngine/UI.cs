// Stands in for the Unity engine: the UI components and the event that src/ uses. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            listeners.Add(call);
        }

        internal void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in listeners.ToArray())
            {
                call(arg0);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Toggle : MonoBehaviour
    {
        /// <summary>
        /// Plain fields here and on Slider, so setting them calls no listener, unlike Unity's
        /// Toggle and Slider, whose setters fire onValueChanged.
        /// </summary>
        public bool isOn;
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Dropdown : MonoBehaviour
    {
        public class OptionData
        {
            public string text;

            public OptionData(string text)
            {
                this.text = text;
            }
        }

        int selected;

        public List<OptionData> options = new List<OptionData>();
        public Events.UnityEvent<int> onValueChanged = new Events.UnityEvent<int>();

        /// <summary>Setting another value calls the listeners, as a pick does.</summary>
        public int value
        {
            get => selected;
            set
            {
                if (value != selected)
                {
                    selected = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }
}
