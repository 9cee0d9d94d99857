// Stands in for the Unity engine: the vectors, angles and colours that src/ uses.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 up => new Vector2(0, 1);
        public static Vector2 right => new Vector2(1, 0);

        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public override string ToString() => "(" + Show(x) + ", " + Show(y) + ")";

        internal static string Show(float f) => f.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y)
        {
            this.x = x;
            this.y = y;
            z = 0;
        }

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);

        public override string ToString() => "(" + Vector2.Show(x) + ", " + Vector2.Show(y) + ", " + Vector2.Show(z) + ")";
    }

    /// <summary>Only the rotation about z counts: the game is 2D.</summary>
    public struct Quaternion
    {
        internal float radians;

        public static Quaternion Euler(float x, float y, float z)
        {
            // Keeps only z and ignores x and y, unlike Unity, which builds a full 3D rotation from
            // all three angles.
            return new Quaternion { radians = z * MathF.PI / 180f };
        }
    }

    public static class Mathf
    {
        public const float Rad2Deg = 180f / MathF.PI;

        public static float Atan2(float y, float x) => MathF.Atan2(y, x);
    }

    public struct Bounds
    {
        public Vector3 size;
    }

    public struct Color
    {
        /// <summary>
        /// The channels and the constructor are private in this stub, unlike Unity's Color, where
        /// r, g, b, a and the constructor are public.
        /// </summary>
        float r, g, b, a;

        Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1, 1);
        public static Color red => new Color(1, 0, 0, 1);
    }
}
