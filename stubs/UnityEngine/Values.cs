// Stands in for the Unity engine: the value types and static services that the scripts call.
using System.Collections.Generic;

namespace UnityEngine {

    public record struct Vector2(float x, float y) {
        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public record struct Vector3(float x, float y, float z) {
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
    }

    public record struct Vector3Int(int x, int y, int z) {
        public static implicit operator Vector3(Vector3Int v) => new Vector3(v.x, v.y, v.z);
    }

    public record struct Color(float r, float g, float b, float a) {
        public Color(float r, float g, float b) : this(r, g, b, 1) { }
        public static Color operator +(Color p, Color q) => new Color(p.r + q.r, p.g + q.g, p.b + q.b, p.a + q.a);
    }

    public static class Mathf {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static float Round(float f) => (float)System.Math.Round(f);
    }

    public static class Time {
        public static float deltaTime;
    }

    public static class Input {
        /// <summary>
        /// Any axis name reads 0 until the host sets it, where Unity throws for a name not set up
        /// in its input settings.
        /// </summary>
        public static float GetAxisRaw(string axisName) => Engine.axes.GetValueOrDefault(axisName);
        public static bool GetButtonDown(string buttonName) => Engine.buttonsDown.Contains(buttonName);
    }

    public static class Random {
        static System.Random draws = new System.Random();
        public static void InitState(int seed) => draws = new System.Random(seed);
        public static int Range(int minInclusive, int maxExclusive) => draws.Next(minInclusive, maxExclusive);
        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (maxInclusive - minInclusive) * draws.Next(int.MaxValue) / (int.MaxValue - 1f);
    }

    public static class Application {
        /// <summary>
        /// Only sets the flag, and play goes on until the host reads it; in Unity this closes the
        /// player.
        /// </summary>
        public static void Quit() => Engine.quit = true;
    }
}
