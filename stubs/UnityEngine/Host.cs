// Stands in for the Unity engine: the host's part that Unity itself does, running frames
// (Awake, Start, Update, coroutines, Destroy, input edges, time) and clearing the world.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float dueTime;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Runs one frame, in the order shared/ENGINE.md gives.</summary>
        public static void RunFrame()
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake", null);
                }
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.started && b.enabled)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started && b.enabled)
                {
                    Call(b, "Update", null);
                }
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.dueTime <= Time.time)
                {
                    coroutines.Remove(c);
                    Step(c);
                }
            }
            foreach (Object o in pendingDestroy.ToArray())
            {
                if (o is GameObject go)
                {
                    objects.Remove(go);
                    coroutines.RemoveAll(c => c.owner.gameObject == go);
                }
                else if (o is Component component)
                {
                    component.gameObject.components.Remove(component);
                }
            }
            pendingDestroy.Clear();
            Input.ClearEdges();
            Time.time += Time.deltaTime;
        }

        /// <summary>Empties the world and puts every engine state back as it starts.</summary>
        public static void ClearWorld()
        {
            objects.Clear();
            pendingDestroy.Clear();
            coroutines.Clear();
            Time.time = 0;
            Input.Reset();
            SceneManagement.SceneManager.Reset();
            Screen.Reset();
            AudioListener.volume = 1;
            Application.quitRequested = false;
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
            {
                if (o.activeSelf)
                {
                    foreach (Component c in o.components.ToArray())
                    {
                        if (c is MonoBehaviour b)
                        {
                            list.Add(b);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>Unity finds these methods by name, private or public.</summary>
        internal static void Call(MonoBehaviour target, string methodName, object value)
        {
            MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return;
            }
            object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
            method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        /// <summary>Runs a coroutine to its next yield and queues it for when that yield is due.</summary>
        internal static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext())
            {
                return;
            }
            c.dueTime = c.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : Time.time + Time.deltaTime;
            coroutines.Add(c);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 s in this stub, unlike Unity, where deltaTime is the measured length of
        /// the last frame.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float time { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        /// <summary>
        /// Always true here because loads finish at once, unlike Unity, where isDone stays false
        /// until the asynchronous load completes.
        /// </summary>
        public bool isDone => true;
    }
}
