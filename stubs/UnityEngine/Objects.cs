// Stands in for the Unity engine: objects, components and behaviours, with the host's
// SendMessage and Find. Written from what src/ calls (shared/ENGINE.md), not from Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            Host.pendingDestroy.Add(obj);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public Transform transform { get; }
        public string tag = "Untagged";
        public bool activeSelf => active;

        public GameObject(string name)
        {
            this.name = name;
            Host.objects.Add(this);
            transform = (Transform)AddComponent(typeof(Transform));
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>(true))
            {
                if (!HasComponent(required.type))
                {
                    AddComponent(required.type);
                }
            }
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        bool HasComponent(Type type)
        {
            return components.Exists(c => type.IsInstanceOfType(c));
        }

        /// <summary>
        /// The host's part: calls the method of that name on every behaviour of the object, as
        /// Unity's physics (OnTriggerEnter2D) or event system (OnMouseEnter, OnMouseExit) would.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour behaviour)
                {
                    Host.Call(behaviour, methodName, value);
                }
            }
        }

        /// <summary>The host's part: the first active object of that name.</summary>
        public static GameObject Find(string name)
        {
            return Host.objects.Find(o => o.active && o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>Runs to the first yield at once; the rest runs in later frames.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Host.Step(new Host.Coroutine { owner = this, routine = routine });
        }
    }

    /// <summary>No parents: position and localPosition are the same. 2D rotation about z only.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localPosition { get => position; set => position = value; }
        public Quaternion rotation = Quaternion.Euler(0, 0, 0);

        public Vector3 right => new Vector3(MathF.Cos(rotation.radians), MathF.Sin(rotation.radians), 0);
        public Vector3 up => new Vector3(-MathF.Sin(rotation.radians), MathF.Cos(rotation.radians), 0);

        public void Translate(Vector3 translation)
        {
            position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
        }
    }
}
