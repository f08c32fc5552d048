// Stand-in for the Unity player loop: scenes registered by name, frames of a fixed 0.02 s of game
// time, the messages the scripts receive, coroutines and taps; with Time, Application, Input,
// WaitForSeconds and Coroutine. It renders nothing and has no physics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public static class Application
    {
        public static void LoadLevel(string name) { Engine.pendingScene = name; }
        public static void LoadLevelAsync(string name) { Engine.pendingScene = name; }
        public static void Quit() { Engine.quit = true; }
    }

    public static class Input
    {
        internal static bool tapped;

        public static bool GetMouseButtonDown(int button) { return button == 0 && tapped; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int frame;
    }

    /// <summary>
    /// A frame: Awake and Start where due, FixedUpdate (none while Time.timeScale is 0), a tap's
    /// OnMouseDown, Update, the coroutines that are due, then pending Destroy calls and a pending
    /// scene load.
    /// </summary>
    public static class Engine
    {
        public const float step = 0.02f;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> doomed = new HashSet<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static string pendingScene;
        static GameObject tapTarget;
        static double now;
        static int frame;

        public static string scene { get; private set; }
        public static bool quit;

        /// <summary>The live objects of the current scene, oldest first.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        public static void Register(string name, Action build) { scenes[name] = build; }

        /// <summary>Unloads the current scene and builds the named one at once.</summary>
        public static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out Action build)) throw new ArgumentException("no scene is registered as " + name);
            objects.Clear();
            doomed.Clear();
            coroutines.Clear();
            pendingScene = null;
            quit = false;
            scene = name;
            build();
            foreach (GameObject o in objects.ToList()) Awake(o);
        }

        /// <summary>Takes an object out of the scene so that it serves as a prefab.</summary>
        public static GameObject Asset(GameObject prefab)
        {
            objects.Remove(prefab);
            return prefab;
        }

        public static void Run(float seconds)
        {
            for (int i = 0, n = (int)Math.Round(seconds / step); i < n && !quit; i++) Frame();
        }

        /// <summary>The player's finger on an object: its OnMouseDown, and mouse button 0 down in that frame.</summary>
        public static void Tap(GameObject target)
        {
            tapTarget = target;
            Input.tapped = true;
            Frame();
        }

        public static void Frame()
        {
            frame++;
            Time.deltaTime = step * Time.timeScale;
            now += Time.deltaTime;
            foreach (GameObject o in objects.ToList()) Awake(o);
            foreach (MonoBehaviour b in Live()) if (!b.started && Runs(b)) { b.started = true; Send(b, "Start"); }
            if (Time.timeScale > 0) foreach (MonoBehaviour b in Live()) if (b.started && Runs(b)) Send(b, "FixedUpdate");
            if (tapTarget != null && objects.Contains(tapTarget))
                foreach (MonoBehaviour b in tapTarget.components.OfType<MonoBehaviour>().ToList()) if (Runs(b)) Send(b, "OnMouseDown");
            foreach (MonoBehaviour b in Live()) if (b.started && Runs(b)) Send(b, "Update");
            foreach (Coroutine c in coroutines.ToList())
                if (c.frame < frame && now >= c.resumeAt - 1e-6) Step(c);
            objects.RemoveAll(o => doomed.Any(d => Within(o, d)));
            doomed.Clear();
            coroutines.RemoveAll(c => !objects.Contains(c.owner.gameObject));
            Input.tapped = false;
            tapTarget = null;
            if (pendingScene != null) Load(pendingScene);
        }

        internal static void Awake(GameObject o)
        {
            if (!o.activeInHierarchy) return;
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
                if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
        }

        internal static void Step(Coroutine c)
        {
            coroutines.Remove(c);
            if (!c.routine.MoveNext()) return;
            c.resumeAt = now + (c.routine.Current is WaitForSeconds w ? w.seconds : 0);
            c.frame = frame;
            coroutines.Add(c);
        }

        static List<MonoBehaviour> Live() { return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList(); }

        static bool Runs(MonoBehaviour b) { return b.enabled && b.gameObject.activeInHierarchy; }

        static bool Within(GameObject o, GameObject ancestor)
        {
            for (Transform t = o.transform; t != null; t = t.parent) if (t.gameObject == ancestor) return true;
            return false;
        }

        /// <summary>Calls a message method by name, private or not, declared on the script or a base class.</summary>
        static void Send(MonoBehaviour b, string name)
        {
            if (!messages.TryGetValue((b.GetType(), name), out MethodInfo m))
            {
                for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
                messages[(b.GetType(), name)] = m;
            }
            try { m?.Invoke(b, null); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }
    }
}
