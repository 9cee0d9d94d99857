// Stands in for the Unity engine: scenes as names only. SceneManager keeps which are loaded and
// which is active; no scene files exist and loading one makes or removes no object.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        internal int handle;

        public string name { get; internal set; }
        public int buildIndex { get; internal set; }

        public bool IsValid() => handle != 0;
    }

    public static class SceneManager
    {
        static readonly List<Scene> loaded = new List<Scene>();
        static Scene active;
        static int lastHandle;

        public static void LoadScene(string sceneName)
        {
            Load(sceneName, -1, LoadSceneMode.Single);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            // The loaded scene gets an empty name here, unlike Unity, where a scene loaded by
            // build index carries its own name.
            Load("", sceneBuildIndex, LoadSceneMode.Single);
        }

        /// <summary>Done at once.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            Load(sceneName, -1, mode);
            return new AsyncOperation();
        }

        public static Scene GetSceneByName(string name)
        {
            return loaded.Find(s => s.name == name);
        }

        public static Scene GetActiveScene() => active;

        public static bool SetActiveScene(Scene scene)
        {
            if (!loaded.Exists(s => s.handle == scene.handle))
            {
                return false;
            }
            active = scene;
            return true;
        }

        static void Load(string name, int buildIndex, LoadSceneMode mode)
        {
            Scene scene = new Scene { handle = ++lastHandle, name = name, buildIndex = buildIndex };
            if (mode == LoadSceneMode.Single)
            {
                loaded.Clear();
                active = scene;
            }
            loaded.Add(scene);
        }

        internal static void Reset()
        {
            loaded.Clear();
            active = default;
        }
    }
}
