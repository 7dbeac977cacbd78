// Stand-in for UnityEngine's Time, Random, Input, Screen, Application, Handheld and Debug (simulated by Headless.Engine).
using System;
using System.IO;
using Headless;

namespace UnityEngine {
    public static class Time {
        internal static double now;
        public static float time { get { return (float)now; } }
        public static float deltaTime { get { return Engine.FrameTime; } }
    }

    public static class Random {
        static System.Random rng = new System.Random();
        public static void InitState(int seed) { rng = new System.Random(seed); }
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
    }

    public enum KeyCode { None = 0, Escape = 27 }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch {
        public TouchPhase phase { get; set; }
        public Vector2 position { get; set; }
    }

    public static class Input {
        public static bool GetKeyDown(KeyCode key) { return Engine.KeyDown(key); }
        public static int touchCount { get { return Engine.Touches.Length; } }
        public static Touch GetTouch(int index) { return Engine.Touches[index]; }
    }

    public static class Screen {
        /// <summary>
        /// Unity's Screen.width and height are read-only device values; here they start at 1080 by
        /// 1920 and can be set.
        /// </summary>
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public static class Application {
        public static string persistentDataPath {
            get {
                var path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(path)) path = Path.Combine(Directory.GetCurrentDirectory(), "data");
                Directory.CreateDirectory(path);
                return path;
            }
        }
        public static void OpenURL(string url) { Engine.Record("open url: " + url); }
        public static void Quit() { Engine.Record("quit"); }
    }

    public static class Handheld {
        /// <summary>
        /// Does nothing, while Unity vibrates the device.
        /// </summary>
        public static void Vibrate() { }
    }

    public static class Debug {
        public static void Log(object message) { Engine.Record(message == null ? "Null" : message.ToString()); }
    }
}
