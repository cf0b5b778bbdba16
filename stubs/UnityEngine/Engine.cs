// A stand-in for the Unity engine, not the engine: the player loop that runs a scene's scripts frame
// by frame, its timers and input, scene loading, and the engine's static services.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameTime = 1 / 30f;
        /// <summary>The objects of the current scene, in the order they joined it.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>What the GUI drew in the last frame, one line a draw.</summary>
        public static readonly List<string> screen = new List<string>();
        /// <summary>Where sounds, ads, the activity indicator and level loads are told.</summary>
        public static TextWriter output = Console.Out;
        internal static Vector2? tap;
        internal static KeyCode? key;
        internal static int pendingLevel = -1;
        static Action<int> buildScene;
        static float clock;
        static readonly List<(float due, GameObject owner, Action action)> timers = new List<(float, GameObject, Action)>();

        /// <summary>Starts the engine afresh and loads the first scene; buildScene makes a scene's objects.</summary>
        public static void Boot(Action<int> buildScene, TextWriter output, int level)
        {
            Engine.buildScene = buildScene;
            Engine.output = output;
            Time.timeScale = 1;
            PlayerPrefs.prefs = null;
            clock = 0;
            Load(level);
        }

        /// <summary>Start for new scripts, Update, OnGUI, then the timers; a level asked for loads at the end.</summary>
        public static void Frame(Vector2? tap, KeyCode? key)
        {
            Engine.tap = tap;
            Engine.key = key;
            screen.Clear();
            // deltaTime here is always a fixed 1/30 second scaled by timeScale, whereas Unity
            // measures the real time between frames.
            Time.deltaTime = frameTime * Time.timeScale;
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (MonoBehaviour script in Scripts())
            {
                Send(script, "Update");
            }
            // OnGUI runs once per frame here, while Unity may call it several times a frame, once
            // per GUI event.
            foreach (MonoBehaviour script in Scripts())
            {
                Send(script, "OnGUI");
            }
            clock += Time.deltaTime;
            foreach (var timer in timers.Where(t => t.due <= clock).ToList())
            {
                timers.Remove(timer);
                if (objects.Contains(timer.owner))
                {
                    timer.action();
                }
            }
            Engine.tap = null;
            Engine.key = null;
            if (pendingLevel >= 0)
            {
                Load(pendingLevel);
            }
        }

        /// <summary>Tells the scripts of target that other entered its trigger.</summary>
        public static void Trigger(GameObject target, Collider other)
        {
            foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
            {
                Send(script, "OnTriggerEnter", other);
            }
        }

        static void Load(int level)
        {
            pendingLevel = -1;
            objects.Clear();
            timers.Clear();
            Application.loadedLevel = level;
            buildScene(level);
            output.WriteLine("level " + level);
            Frame(null, null);
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled).ToList();
        }

        internal static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && method.GetParameters().Length == args.Length)
            {
                method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }

        internal static void After(float time, GameObject owner, Action action)
        {
            if (time <= 0)
            {
                action();
                return;
            }
            timers.Add((clock + time, owner, action));
        }

        internal static void Draw(string what, Rect r)
        {
            screen.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1:0.0} {2:0.0} {3:0.0} {4:0.0}", what, r.x, r.y, r.width, r.height));
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 here, whereas Unity reports the real size of the screen or window.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.key == key;
        }
    }

    public static class Application
    {
        public static int loadedLevel;

        /// <summary>Scene index replaces the current one when the frame ends.</summary>
        public static void LoadLevel(int index)
        {
            Engine.pendingLevel = index;
        }
    }

    public enum AndroidActivityIndicatorStyle
    {
        Large = 0
    }

    public static class Handheld
    {
        /// <summary>
        /// The style is ignored here; Unity uses it for the indicator that StartActivityIndicator
        /// shows on handhelds.
        /// </summary>
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
        }

        public static void StartActivityIndicator()
        {
            Engine.output.WriteLine("activity indicator");
        }
    }

    public class WaitForSeconds
    {
        /// <summary>
        /// The delay is ignored here, unlike Unity, where yielding this pauses a coroutine for that
        /// many seconds.
        /// </summary>
        public WaitForSeconds(float seconds)
        {
        }
    }

    /// <summary>Kept in PlayerPrefs.txt in the working directory, one key=value a line.</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Unity keeps PlayerPrefs in platform storage, such as the registry on Windows, not in a
        /// text file in the working directory.
        /// </summary>
        const string file = "PlayerPrefs.txt";
        internal static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, string>();
                    foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
                    {
                        int equals = line.IndexOf('=');
                        if (equals > 0)
                        {
                            prefs[line.Substring(0, equals)] = line.Substring(equals + 1);
                        }
                    }
                }
                return prefs;
            }
        }

        public static int GetInt(string key)
        {
            int value;
            int.TryParse(GetString(key), out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            Prefs[key] = value.ToString(CultureInfo.InvariantCulture);
        }

        public static string GetString(string key)
        {
            string value;
            return Prefs.TryGetValue(key, out value) ? value : "";
        }

        public static void Save()
        {
            File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value));
        }
    }
}
