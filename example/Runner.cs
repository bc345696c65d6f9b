// Example: the command runner, which presses, holds, keys, waits and makes contacts where Unity's input and physics would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Example
{
    public static class Runner
    {
        /// <summary>
        /// Printed for an unknown command word and, through the catch below, for a command with
        /// missing or unreadable arguments.
        /// </summary>
        const string Usage = "commands: tap NAME, drag NAME OTHER, touch X Y, hold X SECONDS, key Escape, wait SECONDS, hit A B [N], leave A B, show";
        /// <summary>
        /// For each object, the objects Hit has already made contact with it. Hit skips them so
        /// repeated hits reach new partners, and Leave picks only among them. Nothing in this class
        /// removes an entry, so the sets only grow.
        /// </summary>
        static readonly Dictionary<GameObject, HashSet<GameObject>> touched = new Dictionary<GameObject, HashSet<GameObject>>();
        static bool started;

        /// <summary>Registers the scenes and loads Anamenu, once.</summary>
        public static void Start()
        {
            // A second call does nothing, so the scenes are registered and the menu is loaded only
            // once.
            if (started) return;
            started = true;
            Scenes.Register();
            // This only records the scene as pending; it is built at the end of the next
            // Engine.Step.
            SceneManager.LoadScene("Anamenu");
            // One step loads the scene, two more start its scripts and what they made.
            Wait(0.06f);
        }

        /// <summary>Runs one typed command; false once the game has quit.</summary>
        public static bool Do(string line)
        {
            Console.WriteLine("> " + line);
            // Empty entries are dropped, so a blank or all-space line gives an empty array,
            // FirstOrDefault gives null and the command does nothing.
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // The load count before the command; if it differs afterwards, the command caused a
            // scene to load.
            int loads = SceneManager.loads;
            try
            {
                switch (w.FirstOrDefault())
                {
                    case null:
                        break;
                    case "tap":
                        // Presses and releases on the same object's screen point.
                        Press(w[1], w[1]);
                        break;
                    case "drag":
                        Press(w[1], w[2]);
                        break;
                    case "touch":
                        Press(new Vector3(Number(w[1]), Number(w[2]), 0), new Vector3(Number(w[1]), Number(w[2]), 0));
                        break;
                    case "hold":
                        // Presses at screen x X and half the screen height (1920 / 2 = 960), holds
                        // for the steps of Wait, then releases where the pointer is and steps once
                        // more so the release is seen.
                        Input.Press(new Vector3(Number(w[1]), Screen.height / 2, 0), true);
                        Wait(Number(w[2]));
                        Input.Press(Input.mousePosition, false);
                        Engine.Step();
                        break;
                    case "key":
                        // An unknown key name makes Enum.Parse throw ArgumentException, which the
                        // catch turns into the usage line.
                        Input.PressKey(Enum.Parse<KeyCode>(w[1]));
                        Engine.Step();
                        break;
                    case "wait":
                        Wait(Number(w[1]));
                        break;
                    case "hit":
                        // The contact count defaults to 1 when there is no fourth word.
                        Hit(w[1], w[2], w.Length > 3 ? int.Parse(w[3]) : 1);
                        break;
                    case "leave":
                        Leave(w[1], w[2]);
                        break;
                    case "show":
                        Show();
                        break;
                    default:
                        Console.WriteLine(Usage);
                        break;
                }
            }
            catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
            {
                // A missing word gives IndexOutOfRangeException, a bad number FormatException and
                // a bad key name ArgumentException; any other exception is not caught here.
                Console.WriteLine(Usage);
            }
            // A scene that has just loaded gets its first two frames, so its scripts and what they made have started.
            for (int i = 0; i < 2 && SceneManager.loads != loads && !Application.quitting; i++)
            {
                Engine.Step();
            }
            // False ends the read loop in Program.Main.
            return !Application.quitting;
        }

        static float Number(string s)
        {
            // Invariant culture, so a decimal point is read the same whatever the machine's
            // locale.
            return float.Parse(s, CultureInfo.InvariantCulture);
        }

        static void Wait(float seconds)
        {
            // One step is one 0.02 s frame, so the count is seconds / 0.02 rounded: 0.5 gives 25
            // steps, 1 gives 50. Steps are counted, not game time, so with Time.timeScale at 0.5 a
            // wait of 1 advances game time by 0.5 s. It stops early once the game has quit.
            for (int i = 0; i < Math.Round(seconds / 0.02) && !Application.quitting; i++)
            {
                Engine.Step();
            }
        }

        static void Press(string name, string other)
        {
            // The second object is looked up only if the first was found, so at most one failure
            // line is printed.
            Vector3? from = OnScreen(name), to = from == null ? null : OnScreen(other);
            if (from != null && to != null) Press(from.Value, to.Value);
        }

        static void Press(Vector3 from, Vector3 to)
        {
            // Each half gets its own step: GetMouseButtonDown sees the press during the first,
            // GetMouseButtonUp the release during the second, since Engine.Step clears both flags
            // at its end.
            Input.Press(from, true);
            Engine.Step();
            Input.Press(to, false);
            Engine.Step();
        }

        static Vector3? OnScreen(string name)
        {
            GameObject g = GameObject.Find(name);
            if (g == null)
            {
                Console.WriteLine("no " + name);
                return null;
            }
            // The point must lie inside the 0..width by 0..height screen rectangle, edges
            // included.
            Vector3 p = Camera.main.WorldToScreenPoint(g.transform.position);
            if (p.x >= 0 && p.y >= 0 && p.x <= Screen.width && p.y <= Screen.height) return p;
            Console.WriteLine(name + " is off the screen");
            return null;
        }

        /// <summary>The first active object tagged or named key that passes the filter, in creation order.</summary>
        static GameObject First(string key, Func<GameObject, bool> filter)
        {
            // Unlike GameObject.Find, this matches a tag as well as a name.
            return GameObject.all.FirstOrDefault(g => g.activeInHierarchy && (g.tag == key || g.name == key) && filter(g));
        }

        static HashSet<GameObject> Touched(GameObject a)
        {
            // Creates the set on first use.
            if (!touched.TryGetValue(a, out HashSet<GameObject> set)) touched[a] = set = new HashSet<GameObject>();
            return set;
        }

        static void Hit(string a, string b, int count)
        {
            for (int i = 0; i < count && !Application.quitting; i++)
            {
                GameObject x = First(a, g => true);
                // The partner must differ from x and not have touched it yet, so "hit A B 3" with
                // one A and three B objects touches each B once; with only two, the third round
                // prints the failure line and stops.
                GameObject y = x == null ? null : First(b, g => g != x && !Touched(x).Contains(g));
                if (y == null)
                {
                    Console.WriteLine(x == null ? "no " + a : "no " + b + " to touch a " + a);
                    return;
                }
                Touched(x).Add(y);
                // The contact is handed to Physics2D, and one step then runs the scripts.
                Physics2D.Touch(x, y);
                Engine.Step();
            }
        }

        static void Leave(string a, string b)
        {
            GameObject x = First(a, g => true);
            // Only an object that x has been hit with can be left.
            GameObject y = x == null ? null : First(b, g => Touched(x).Contains(g));
            if (y == null)
            {
                // The same message is printed whether x or y was not found.
                Console.WriteLine("no " + b + " in a " + a);
                return;
            }
            Physics2D.Leave(x, y);
            Engine.Step();
        }

        static void Show()
        {
            Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
            // Lists only objects made since the current scene's load began and not by copying. The
            // kept prefab holder and its children, built before the first load, stay out, as do
            // clones, which are counted by tag below.
            foreach (GameObject g in GameObject.all.Where(g => g.activeInHierarchy && !g.copy && g.scene == SceneManager.loads))
            {
                TextMesh text = g.GetComponent<TextMesh>();
                Console.WriteLine("  " + g.name + (text == null ? "" : ": " + text.text));
            }
            // Active clones grouped by tag, printed as, for example, "Topbeyaz 3".
            IEnumerable<string> copies = GameObject.all.Where(g => g.activeInHierarchy && g.copy).GroupBy(g => g.tag).Select(k => k.Key + " " + k.Count());
            Console.WriteLine("copies: " + string.Join(", ", copies));
            // Level reads as 1 when it was never saved; the two scores read as 0.
            Console.WriteLine("saved: Level " + PlayerPrefs.GetInt("Level", 1) + ", Highscore " + PlayerPrefs.GetInt("Highscore") + ", Scoretut " + PlayerPrefs.GetInt("Scoretut"));
        }
    }
}
