// Stand-in of the Unity engine: vectors, random numbers, the screen and the frame time.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            if (distance == 0 || distance <= maxDistanceDelta)
                return target;
            return current + (target - current) * (maxDistanceDelta / distance);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        /// <summary>
        /// Equal within 1e-5, as in Unity.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            return Distance(a, b) < 1e-5f;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Vector3 v && this == v;
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2;
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public static class Random
    {
        private static readonly System.Random s_Random = new System.Random();

        /// <summary>
        /// The upper bound is excluded.
        /// </summary>
        public static int Range(int min, int max)
        {
            return s_Random.Next(min, max);
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The game's reference width.
        /// </summary>
        public static int width
        {
            // In this stub the width is fixed at 480. In Unity, Screen.width is the current width
            // of the window in pixels.
            get { return 480; }
        }
    }

    public static class Time
    {
        public static float deltaTime
        {
            // Every frame lasts a fixed 0.02 s in this stub. In Unity, deltaTime is the measured
            // length of the last frame.
            get { return 0.02f; }
        }
    }
}
