// Stand-in for the Unity engine: the clock, the screen, the network's reachability, input, the
// immediate-mode GUI and the log.
// Besides Unity's own members, each has what a driver (the player or a test) needs to press a key,
// put fingers on the screen or press an OnGUI button.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Time
    {
        internal static double s_time;

        public static float time { get { return (float)s_time; } }
        public static float realtimeSinceStartup { get { return (float)s_time; } }
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            s_time += dt;
            deltaTime = dt;
            frameCount++;
        }

        internal static void Reset()
        {
            s_time = 0;
            deltaTime = 0;
            frameCount = 0;
        }
    }

    public sealed class Screen
    {
        public static int width { get; } = 720;
        public static int height { get; } = 1280;
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaLocalAreaNetwork = 2,
    }

    public sealed class Application
    {
        /// <summary>Reachable unless a driver sets it (the player's --offline).</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
    }

    public class Input
    {
        private static readonly HashSet<KeyCode> s_pressed = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }

        public static Touch[] touches { get; private set; } = new Touch[0];
        public static int touchCount { get { return touches.Length; } }

        /// <summary>Presses a key: GetKeyDown reports it during the next frame only.</summary>
        public static void PressKey(KeyCode key) { s_pressed.Add(key); }

        /// <summary>Puts fingers on the screen at these points (none lifts them all).</summary>
        public static void SetTouches(params Vector2[] positions)
        {
            var list = new Touch[positions.Length];
            for (int i = 0; i < positions.Length; i++) list[i] = new Touch { position = positions[i] };
            touches = list;
        }

        internal static void BeginFrame()
        {
            s_down.UnionWith(s_pressed);
            s_pressed.Clear();
        }

        internal static void EndFrame() { s_down.Clear(); }

        internal static void Reset()
        {
            s_pressed.Clear();
            s_down.Clear();
            touches = new Touch[0];
        }
    }

    public class GUI
    {
        private static readonly List<string> s_presses = new List<string>();
        private static List<string> s_current = new List<string>();

        /// <summary>What the last OnGUI pass drew: labels as text, buttons as [text].</summary>
        public static IList<string> Drawn { get; private set; } = new List<string>();

        /// <summary>True once for a button whose text a driver pressed.</summary>
        public static bool Button(Rect position, string text)
        {
            s_current.Add("[" + text + "]");
            return s_presses.Remove(text);
        }

        public static void Label(Rect position, string text) { s_current.Add(text); }

        /// <summary>Presses the OnGUI button with this text in the next pass.</summary>
        public static void Press(string text) { s_presses.Add(text); }

        internal static void BeginPass() { s_current = new List<string>(); }

        internal static void EndPass()
        {
            Drawn = s_current;
            s_presses.Clear();
        }

        internal static void Reset()
        {
            s_presses.Clear();
            Drawn = new List<string>();
        }
    }

    public sealed class Debug
    {
        /// <summary>Where log lines go; the console unless a driver sets it.</summary>
        public static Action<string> logger = Console.WriteLine;

        public static void Log(object message) { logger(message == null ? "Null" : message.ToString()); }
        public static void LogWarning(object message) { logger("warning: " + message); }
        public static void LogError(object message) { logger("error: " + message); }
        public static void LogException(Exception exception) { logger("exception: " + exception); }
    }
}
