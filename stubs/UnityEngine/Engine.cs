// Stand-in for the Unity engine's frame loop, scenes, time, input, saved settings and application calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the engine: one Step is one frame of 0.02 s.
    /// </summary>
    public static class Engine
    {
        internal class Call
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float rate;
        }

        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<MonoBehaviour> asleep = new List<MonoBehaviour>();
        internal static List<Call> invokes = new List<Call>();
        internal static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        internal static List<(Object target, double due)> destroys = new List<(Object, double)>();
        const double Early = 1e-6;

        public static void Step()
        {
            Time.now += Time.deltaTime;
            List<MonoBehaviour> now = behaviours.ToList();
            foreach (MonoBehaviour m in now.Where(Runs).Where(m => !m.started))
            {
                m.started = true;
                Send(m, "Start");
            }
            foreach (MonoBehaviour m in now.Where(m => m.started && Runs(m)))
            {
                Send(m, "Update");
            }
            foreach (Call c in invokes.ToList())
            {
                while (invokes.Contains(c) && c.due <= Time.now + Early)
                {
                    if (c.target == null) { invokes.Remove(c); break; }
                    if (c.rate < 0) invokes.Remove(c);
                    Send(c.target, c.method);
                    c.due += c.rate;
                    if (c.rate <= 0) break;
                }
            }
            foreach (var c in coroutines.ToList())
            {
                // Each step calls MoveNext once and ignores the yielded value, so a yielded
                // WaitForSeconds waits just one step here, unlike Unity, which honours the wait.
                if (c.owner == null || !c.routine.MoveNext()) coroutines.Remove(c);
            }
            foreach (var d in destroys.ToList().Where(d => d.due <= Time.now + Early))
            {
                destroys.Remove(d);
                Remove(d.target);
            }
            Input.Clear();
            if (SceneManager.pending != null) SceneManager.Load();
        }

        static bool Runs(MonoBehaviour m)
        {
            return m.enabled && m != null && m.gameObject.activeInHierarchy;
        }

        internal static void Wake()
        {
            if (SceneManager.building) return;
            foreach (MonoBehaviour m in asleep.ToList().Where(m => m.gameObject.activeInHierarchy))
            {
                asleep.Remove(m);
                m.awoken = true;
                Send(m, "Awake");
            }
        }

        internal static void Remove(Object o)
        {
            if (o.destroyed) return;
            o.destroyed = true;
            if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                return;
            }
            GameObject g = (GameObject)o;
            g.transform.SetParent(null);
            GameObject.all.Remove(g);
            foreach (Component k in g.components)
            {
                k.destroyed = true;
            }
            behaviours.RemoveAll(m => m == null);
            asleep.RemoveAll(m => m == null);
            foreach (Transform child in g.transform.children.ToList())
            {
                Remove(child.gameObject);
            }
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Calls a script's message by name, private ones too; an error is printed and play goes on.</summary>
        internal static void Send(MonoBehaviour m, string message, params object[] args)
        {
            var key = (m.GetType(), message);
            if (!methods.TryGetValue(key, out MethodInfo method))
            {
                methods[key] = method = m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            try
            {
                method?.Invoke(m, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine("error in " + m.GetType().Name + "." + message + ": " + e.InnerException);
            }
        }
    }

    public static class Time
    {
        internal static double now;
        public static float timeScale = 1;
        /// <summary>
        /// A fixed 0.02 s scaled by timeScale, unlike Unity, where it is the measured frame time.
        /// </summary>
        public static float deltaTime { get { return 0.02f * timeScale; } }
        public static float time { get { return (float)now; } }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only Escape is defined here, unlike Unity's full key list.
        /// </summary>
        Escape = 27
    }

    public static class Input
    {
        static bool held, down, up, escape;
        public static Vector3 mousePosition;

        /// <summary>The host presses, releases or keys for the next step.</summary>
        public static void Press(Vector3 at, bool pressed)
        {
            mousePosition = at;
            held = pressed;
            down = pressed;
            up = !pressed;
        }

        public static void PressKey(KeyCode key)
        {
            escape = key == KeyCode.Escape;
        }

        internal static void Clear()
        {
            down = up = escape = false;
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && held;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && down;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && up;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return key == KeyCode.Escape && escape;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 1080 by 1920 screen, unlike Unity, which reports the actual resolution.
        /// </summary>
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)random.NextDouble();
        }

        public static int Range(int min, int max)
        {
            return min < max ? random.Next(min, max) : min;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        static Dictionary<string, int> Values
        {
            get
            {
                return values ??= File.Exists(file)
                    ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                    : new Dictionary<string, int>();
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out int v) ? v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            // Every SetInt writes the whole file at once, unlike Unity, which writes to disk on
            // Save or on quit.
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save()
        {
            File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Application
    {
        /// <summary>Set by Quit; the host ends there.</summary>
        public static bool quitting;

        public static void Quit()
        {
            // Here Quit only prints and sets quitting, and the host decides when to stop, whereas
            // a Unity player closes the application.
            Console.WriteLine("quit");
            quitting = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static string pending, active;
        internal static bool building;
        internal static int loads;

        /// <summary>The host's builder for a scene: it makes the scene's objects.</summary>
        public static void Register(string name, Action build)
        {
            builders[name] = build;
        }

        public static void LoadScene(string name)
        {
            pending = name;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }

        internal static void Load()
        {
            foreach (GameObject g in GameObject.all.Where(g => g.transform.parent is null && !g.kept).ToList())
            {
                Engine.Remove(g);
            }
            active = pending;
            pending = null;
            loads++;
            building = true;
            builders[active]();
            building = false;
            Engine.Wake();
        }
    }
}
