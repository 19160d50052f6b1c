// Stand-in for the Unity engine: application, screen, time, input and random numbers, as the player runs them.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        internal static bool quitRequested;

        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }

        public static string temporaryCachePath { get { return Path.GetTempPath(); } }

        public static void OpenURL(string url) { Console.WriteLine("[url] " + url); }

        public static void Quit() { quitRequested = true; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080×1920 here, where Unity reports the device's screen size.
        /// </summary>
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
        public static int sleepTimeout { get; set; }
    }

    public static class Time
    {
        // プレイヤーの固定フレーム (0.1秒)
        public static float deltaTime { get { return 0.1f; } }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static bool mouseUp;

        public static Vector3 mousePosition { get; internal set; }

        /// <summary>
        /// Always 0 here, so touch input never arrives, unlike Unity.
        /// </summary>
        public static int touchCount { get { return 0; } }

        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

        public static Touch GetTouch(int index) { return new Touch(); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float value { get { return (float)random.NextDouble(); } }

        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public class WWW
    {
        public WWW(string url) { bytes = File.ReadAllBytes(url); }

        public byte[] bytes { get; private set; }
    }
}
