// Stand-in for the Unity engine (UnityEngine): the player loop, scenes, time, saved prefs and the log.
// Engine is the stand-in's own entry, for the program that plays the Unity player's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CnControls;

namespace UnityEngine
{
    /// <summary>
    /// Runs frames of 0.02 s: Start for new scripts, FixedUpdate and a physics step for each 0.02 s
    /// of scaled time, Update, repeating invokes, coroutines, then the frame's destroys and scene load.
    /// </summary>
    public static class Engine
    {
        public const float Step = 0.02f;

        internal class Call
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double at;
            public float every;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
        internal static readonly List<Call> invokes = new List<Call>();
        static readonly List<Call> routines = new List<Call>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static double fixedTime;
        internal static int loadedLevel, pendingLevel = -1;
        static AsyncOperation pendingLoad;

        public static string sceneName => scenes[loadedLevel].name;
        public static IEnumerable<GameObject> sceneObjects => objects.Where(o => o.activeInHierarchy).ToList();

        /// <summary>Forgets all state, registers the scenes by build index, loads scene 0 and runs
        /// its first frame.</summary>
        public static void Boot(params (string name, Action build)[] buildScenes)
        {
            scenes.Clear();
            scenes.AddRange(buildScenes);
            PlayerPrefs.prefs.Clear();
            CnInputManager.Reset();
            Time.now = fixedTime = 0;
            Time.frameCount = 0;
            Time.timeScale = 1;
            Load(0);
            Frame();
        }

        /// <summary>An object outside the scene, such as a prefab, for Instantiate to copy.</summary>
        public static GameObject Asset(string name)
        {
            var go = new GameObject(name);
            objects.Remove(go);
            return go;
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Step); i > 0; i--)
            {
                Frame();
            }
        }

        /// <summary>Runs one frame; input, such as a tap, is handled after Start, as Unity's event
        /// system does in its Update.</summary>
        public static void Frame(Action input = null)
        {
            Time.frameCount++;
            Time.deltaTime = Step * Time.timeScale;
            Time.now += Time.deltaTime;
            foreach (MonoBehaviour b in Scripts().Where(b => !b.started))
            {
                if (b.live)
                {
                    Wake(b);
                    b.started = true;
                    b.Send("Start");
                }
            }
            input?.Invoke();
            while (Due(fixedTime + Step))
            {
                fixedTime += Step;
                Each("FixedUpdate");
                Physics.Step(Step);
            }
            Each("Update");
            foreach (Call c in invokes.ToList().Where(c => Due(c.at) && c.owner.live))
            {
                c.at += c.every;
                c.owner.Send(c.method);
            }
            foreach (Call c in routines.ToList().Where(c => c.frame < Time.frameCount && Due(c.at)))
            {
                Resume(c);
            }
            EndFrame();
        }

        static List<MonoBehaviour> Scripts() => sceneObjects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Each(string method)
        {
            foreach (MonoBehaviour b in Scripts().Where(b => b.started))
            {
                if (b.live)
                {
                    b.Send(method);
                }
            }
        }

        /// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds that much
        /// scaled time. It ends with its object.</summary>
        internal static void Resume(Call c)
        {
            routines.Remove(c);
            if (c.owner.live && c.routine.MoveNext())
            {
                c.frame = Time.frameCount;
                c.at = Time.now + ((c.routine.Current as WaitForSeconds)?.seconds ?? 0);
                routines.Add(c);
            }
        }

        internal static void Awaken(GameObject go)
        {
            foreach (GameObject o in objects.Where(o => o.activeInHierarchy && Below(o, go)).ToList())
            {
                o.components.ToList().ForEach(Wake);
            }
        }

        static void Wake(Component c)
        {
            if (!c.awake)
            {
                c.awake = true;
                c.Awaken();
            }
        }

        /// <summary>Whether a time of the scaled clock has come, allowing for rounding.</summary>
        static bool Due(double at) => at <= Time.now + 1e-6;

        static bool Below(GameObject o, GameObject root) => o == root || (o.transform.parent != null && Below(o.transform.parent.gameObject, root));

        static void EndFrame()
        {
            foreach ((Object obj, double at) d in doomed.Where(d => Due(d.at)).ToList())
            {
                doomed.Remove(d);
                d.obj.destroyed = true;
                if (d.obj is GameObject go)
                {
                    foreach (GameObject o in objects.Where(o => Below(o, go)).ToList())
                    {
                        o.destroyed = true;
                        objects.Remove(o);
                    }
                    go.transform.parent = null;
                }
                else if (d.obj is Component c)
                {
                    c.gameObject.components.Remove(c);
                }
            }
            if (pendingLevel >= 0)
            {
                Load(pendingLevel);
            }
        }

        static void Load(int level)
        {
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            doomed.Clear();
            invokes.Clear();
            routines.Clear();
            Physics.touching.Clear();
            loadedLevel = level;
            pendingLevel = -1;
            scenes[level].build();
            foreach (GameObject o in objects.Where(o => o.transform.parent == null).ToList())
            {
                Awaken(o);
            }
            if (pendingLoad != null)
            {
                pendingLoad.isDone = true;
                pendingLoad = null;
            }
        }

        internal static AsyncOperation Request(int level)
        {
            pendingLevel = level;
            return pendingLoad = new AsyncOperation();
        }

        internal static int IndexOf(string scene) => scenes.FindIndex(s => s.name == scene);
    }

    public static class Time
    {
        internal static double now;
        internal static int frameCount;
        public static float timeScale = 1;

        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime => Engine.Step;
        public static float time => (float)now;
    }

    public static class Application
    {
        public static int loadedLevel => Engine.loadedLevel;

        /// <summary>The scene is replaced at the end of the frame.</summary>
        public static void LoadLevel(int index) => Engine.Request(index);
        public static void LoadLevel(string name) => Engine.Request(Engine.IndexOf(name));
        public static AsyncOperation LoadLevelAsync(int index) => Engine.Request(index);

        /// <summary>No browser here: the address is printed.</summary>
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>Kept in memory for the run, across scene loads; an unset key reads 0.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();

        public static int GetInt(string key) => prefs.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => prefs[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }
}
