// Stands in for the Unity engine: the components that src/ adds and reads. No physics,
// rendering or sound: they keep the state that the scripts set, and record what plays.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    /// <summary>Keeps its velocity; mass is 1 and a Force acts for one fixed step of 0.02 s.</summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public bool isKinematic;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            float scale = mode == ForceMode2D.Impulse ? 1f : 0.02f;
            velocity = new Vector2(velocity.x + force.x * scale, velocity.y + force.y * scale);
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class BoxCollider : Behaviour
    {
    }

    public class Sprite : Object
    {
        public Bounds bounds;

        /// <summary>The host's part: a sprite of a size in world units.</summary>
        public Sprite(float width, float height)
        {
            bounds.size = new Vector3(width, height, 0);
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public int sortingOrder;
    }

    public class TextMesh : Component
    {
        public Color color;
    }

    /// <summary>Orthographic, ten units high, as a default camera is.</summary>
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                GameObject o = Host.objects.Find(g => g.activeSelf && g.tag == "MainCamera");
                return o == null ? null : o.GetComponent<Camera>();
            }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float pixelsPerUnit = Screen.height / 10f;
            return new Vector3((position.x - transform.position.x) * pixelsPerUnit + Screen.width / 2f, (position.y - transform.position.y) * pixelsPerUnit + Screen.height / 2f, position.z - transform.position.z);
        }
    }

    public class AnimationClip : Object
    {
        /// <summary>The host's part: a clip with a name.</summary>
        public AnimationClip(string name)
        {
            this.name = name;
        }
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        string playing;

        public AnimationClip clip;

        /// <summary>The host's part, as a clip set on the component in the editor.</summary>
        public void AddClip(AnimationClip clip, string newName)
        {
            clips[newName] = clip;
        }

        public AnimationClip GetClip(string name)
        {
            return clips.TryGetValue(name, out AnimationClip found) ? found : null;
        }

        public void Play()
        {
            playing = clip == null ? null : clip.name;
        }

        /// <summary>Plays only a clip added under that name.</summary>
        public void Play(string animation)
        {
            if (clips.ContainsKey(animation))
            {
                playing = animation;
            }
        }

        public bool IsPlaying(string name) => playing != null && playing == name;
    }

    public class Animator : Behaviour
    {
        string state;

        public void Play(string stateName)
        {
            state = stateName;
        }

        public bool IsPlaying(string stateName) => state == stateName;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}
