// Stands in for the Unity engine: the console, the application, the screen, Resources read from
// files beside the build, and JsonUtility done with System.Text.Json.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Writes to standard output, mixed in with the host's frame lines, unlike Unity, which
        /// writes to the player log and the Console window.
        /// </summary>
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Application
    {
        /// <summary>The host's part: whether quitting was asked.</summary>
        public static bool quitRequested { get; internal set; }

        public static string persistentDataPath
        {
            get
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Assembly-CSharp");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void Quit()
        {
            // Only sets the flag that the host's loop reads, unlike Unity, where Quit ends the
            // running player.
            quitRequested = true;
        }
    }

    public struct Resolution
    {
        public int width;
        public int height;
    }

    /// <summary>A display with a short fixed list of resolutions.</summary>
    public static class Screen
    {
        public static Resolution[] resolutions => new[]
        {
            new Resolution { width = 1280, height = 720 },
            new Resolution { width = 1600, height = 900 },
            new Resolution { width = 1920, height = 1080 }
        };

        public static bool fullScreen = true;
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }

        internal static void Reset()
        {
            SetResolution(1920, 1080, true);
        }
    }

    /// <summary>Reads src/Resources, copied beside the build output: name.png or name.wav.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            Object loaded = null;
            if (typeof(T) == typeof(Sprite) && File.Exists(file + ".png"))
            {
                // A PNG's width and height stand big-endian at bytes 16 and 20; 100 pixels a unit.
                byte[] png = File.ReadAllBytes(file + ".png");
                float width = png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19];
                float height = png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23];
                loaded = new Sprite(width / 100f, height / 100f);
            }
            else if (typeof(T) == typeof(AudioClip) && File.Exists(file + ".wav"))
            {
                loaded = new AudioClip();
            }
            if (loaded != null)
            {
                loaded.name = Path.GetFileName(path);
            }
            return (T)loaded;
        }
    }

    /// <summary>Public fields only, as one JSON object.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            // Private fields marked SerializeField are left out here, unlike Unity's ToJson, which
            // writes them.
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }

        /// <summary>Fills a new T without calling a constructor.</summary>
        public static T FromJson<T>(string json)
        {
            T result = (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
            using (JsonDocument document = JsonDocument.Parse(json))
            {
                foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (document.RootElement.TryGetProperty(field.Name, out JsonElement value))
                    {
                        field.SetValue(result, value.Deserialize(field.FieldType, options));
                    }
                }
            }
            return result;
        }
    }
}
