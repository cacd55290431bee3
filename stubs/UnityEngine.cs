// Stand-in for the Unity engine, which cannot run here: only the members that the game's scripts
// call, plus Engine, the frame loop that the start (play/) drives. It is not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                Engine.Objects.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf = true;
        internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
        }

        public MonoBehaviour AddComponent(Type type)
        {
            var component = (MonoBehaviour)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : MonoBehaviour
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>() where T : MonoBehaviour
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;
        internal bool awoken, started;
        internal readonly List<(IEnumerator routine, float until)> routines = new List<(IEnumerator, float)>();

        public void StartCoroutine(IEnumerator routine)
        {
            Step(routine);
        }

        // Runs the routine up to its next yield and, unless it has ended, keeps it with the time it
        // waits for.
        internal void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }

        internal void Call(string method)
        {
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        // A step of 1/64 s adds up exactly, so a 3-second wait ends after 3 seconds of frames.
        public const float step = 1f / 64;
        public static float timeScale = 1;
        public static float time;
        public static float deltaTime => step * timeScale;
    }

    /// <summary>Saved data in playerprefs.txt in the working directory, one key=value a line.</summary>
    public static class PlayerPrefs
    {
        const string file = "playerprefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(file))
                        foreach (var line in File.ReadAllLines(file))
                        {
                            var parts = line.Split('=');
                            values[parts[0]] = int.Parse(parts[1]);
                        }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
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
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            Engine.quit = true;
        }
    }

    /// <summary>
    /// The frame loop: loads a scene through the start's scene function and runs its frames, calling
    /// the scripts' Awake, Start and Update and resuming their coroutines while their objects are
    /// active.
    /// </summary>
    public static class Engine
    {
        public static Action<string> BuildScene;
        public static string sceneName;
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static bool quit;
        internal static string pending;

        static IEnumerable<MonoBehaviour> Active()
        {
            return Objects.ToList().SelectMany(o => o.components.ToList().Where(c => c.gameObject.activeSelf && Objects.Contains(o)));
        }

        /// <summary>Builds the named scene, then wakes and starts the scripts of its active objects.</summary>
        public static void Load(string name)
        {
            Objects.Clear();
            sceneName = name;
            BuildScene(name);
            foreach (var script in Active())
                Awake(script);
            foreach (var script in Active())
                Start(script);
        }

        /// <summary>Between two frames, a scene asked for with SceneManager.LoadScene replaces the loaded one.</summary>
        public static void LoadPending()
        {
            var name = pending;
            pending = null;
            if (name != null)
                Load(name);
        }

        static void Awake(MonoBehaviour script)
        {
            if (script.awoken) return;
            script.awoken = true;
            script.Call("Awake");
        }

        static void Start(MonoBehaviour script)
        {
            Awake(script);
            if (script.started) return;
            script.started = true;
            script.Call("Start");
        }

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            foreach (var script in Active())
            {
                Start(script);
                script.Call("Update");
            }
            foreach (var script in Active())
                foreach (var entry in script.routines.ToList())
                    if (Time.time >= entry.until)
                    {
                        script.routines.Remove(entry);
                        script.Step(entry.routine);
                    }
            LoadPending();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The named scene replaces the loaded one at the end of the frame.</summary>
        public static void LoadScene(string name)
        {
            Engine.pending = name;
        }
    }
}
