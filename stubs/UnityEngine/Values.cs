// A plain stand-in for the Unity engine's values and small services, written from their callers in
// src/ and example/.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 down => new Vector3(0, -1, 0);

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x + 0f, y + 0f, z + 0f);
        }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return source.Next(minInclusive, maxExclusive);
        }

        public static float Range(float minInclusive, float maxInclusive)
        {
            // The maximum is never returned here, since NextDouble stays below 1, unlike Unity,
            // whose float Range includes it.
            return minInclusive + (float)source.NextDouble() * (maxInclusive - minInclusive);
        }
    }

    public static class Debug
    {
        public static void LogWarning(object message)
        {
            Console.WriteLine("warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("error: " + message);
        }
    }

    public static class Application
    {
        // Ends the host's loop.
        public static void Quit()
        {
            Engine.quitting = true;
        }
    }
}
