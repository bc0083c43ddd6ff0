// Stand-in for the Unity engine: the frame loop, the clock, the console, the keyboard, the tilt sensor and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// The frame loop: every frame Start on each new behaviour, then Update on each started one, in the order
    /// they were made; then the objects destroyed in that frame go.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly HashSet<Object> doomed = new HashSet<Object>();
        internal static int frame;
        internal static bool quit;

        /// <summary>
        /// Empties the scene and sets the clock back to 0, as loading a scene does.
        /// </summary>
        public static void NewScene()
        {
            objects.Clear();
            behaviours.Clear();
            doomed.Clear();
            frame = 0;
            quit = false;
        }

        /// <summary>
        /// A prefab: an object that only Instantiate copies.
        /// </summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>
        /// Runs one frame; false once Application.Quit has been called.
        /// </summary>
        public static bool Frame()
        {
            foreach (var behaviour in behaviours.ToArray()) {
                if (!behaviour.started) {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (var behaviour in behaviours.ToArray()) {
                if (behaviour.started)
                    behaviour.Call("Update");
            }
            objects.RemoveAll(doomed.Contains);
            behaviours.RemoveAll(b => doomed.Contains(b.gameObject));
            doomed.Clear();
            frame++;
            return !quit;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Seconds since the scene was made, at a fixed 60 frames a second.
        /// </summary>
        public static float time => Engine.frame / 60f;
    }

    public static class Application
    {
        public static void Quit() => Engine.quit = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public enum KeyCode { A = 'A', D = 'D' }

    public static class Input
    {
        /// <summary>
        /// Stand-in for the keyboard: the key held down this frame, '\0' for none.
        /// </summary>
        public static char key;

        /// <summary>
        /// Stand-in for the tilt sensor: zero unless a test sets it.
        /// </summary>
        public static Vector3 acceleration;

        public static bool GetKey(KeyCode code) => char.ToUpperInvariant(key) == (char)code;
    }

    /// <summary>
    /// Stand-in for PlayerPrefs storage: Save writes key=value lines to PlayerPrefs.txt in the working directory.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, float> values = new Dictionary<string, float>();

        public static void SetFloat(string key, float value) => values[key] = value;

        public static void Save() =>
            File.WriteAllLines("PlayerPrefs.txt", values.Select(v => v.Key + "=" + v.Value.ToString(CultureInfo.InvariantCulture)));
    }
}
