// Stand-in for the Unity engine's player loop: no rendering and no real physics. It keeps the build
// list and the loaded scene's objects, runs the frames (Awake, Start, FixedUpdate, plain physics,
// Update, coroutines, OnGUI), the player's queued input and the saved data, and reports what happened.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace StandIn
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;

        static readonly List<(string name, Action build)> buildList = new List<(string, Action)>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<string> queuedKeys = new HashSet<string>();
        internal static HashSet<string> keys = new HashSet<string>();
        static bool building;
        static int pendingScene = -1;

        internal static double time;
        internal static float timeScale = 1;
        internal static int frame;

        public static int SceneIndex { get; private set; } = -1;
        public static string SceneName => SceneIndex < 0 ? "" : buildList[SceneIndex].name;
        public static int SceneCount => buildList.Count;
        public static bool Online { get; set; } = true;
        public static IReadOnlyList<GameObject> Objects => objects;
        public static IReadOnlyDictionary<string, object> SavedData => prefs;
        public static readonly List<string> Logs = new List<string>();
        public static TextWriter LogWriter = Console.Error;

        public static event Action<string> SceneLoaded, UrlOpened, ErrorLogged;
        public static event Action QuitRequested;

        public static void AddScene(string name, Action build) => buildList.Add((name, build));

        /// <summary>Clears the build list, the scene, the saved data and the clock.</summary>
        public static void Reset()
        {
            buildList.Clear(); Clear(); prefs.Clear(); Logs.Clear(); queuedKeys.Clear(); keys.Clear();
            time = 0; timeScale = 1; frame = 0; SceneIndex = -1; pendingScene = -1; Online = true;
            AudioListener.volume = 1; GUI.skin = null;
        }

        /// <summary>Loads the first scene of the build list at once.</summary>
        public static void Boot() => Load(0);

        public static int IndexOf(string name) => buildList.FindIndex(s => s.name == name);

        internal static void RequestLoad(int index)
        {
            if (index < 0 || index >= buildList.Count) Error("Scene " + index + " is not in the build list");
            else pendingScene = index;
        }

        static void Clear()
        {
            // Objects are only marked destroyed here, while Unity sends OnDisable and OnDestroy
            // when a scene unloads.
            foreach (GameObject o in objects) o.destroyed = true;
            objects.Clear(); routines.Clear(); contacts.Clear();
        }

        static void Load(int index)
        {
            Clear();
            SceneIndex = index;
            building = true;
            try { buildList[index].build(); } finally { building = false; }
            SceneLoaded?.Invoke(SceneName);
            foreach (GameObject o in objects.ToArray()) Awaken(o);
        }

        internal static void Register(GameObject o) => objects.Add(o);

        /// <summary>Awake on the components of an object, and of its children, that are active and not yet awake.</summary>
        internal static void Awaken(GameObject o)
        {
            if (building || o.destroyed || !o.activeInHierarchy) return;
            foreach (Component c in o.components.ToArray())
                if (!c.awoken && o.activeInHierarchy) { c.awoken = true; Send(c, "Awake"); }
            foreach (Transform child in o.transform.children.ToArray()) Awaken(child.gameObject);
        }

        /// <summary>Stops the coroutines of scripts whose object is no longer active.</summary>
        internal static void Deactivated()
        {
            foreach (Routine r in routines) r.stopped |= !r.owner.gameObject.activeInHierarchy;
            routines.RemoveAll(r => r.stopped);
        }

        public static void Press(string key) => queuedKeys.Add(key);

        /// <summary>Runs one frame of 1/60 s.</summary>
        public static void Step()
        {
            if (pendingScene >= 0) { int next = pendingScene; pendingScene = -1; Load(next); }
            frame++;
            time += Time.deltaTime;
            keys = queuedKeys; queuedKeys = new HashSet<string>();
            foreach (Component c in Live()) if (!c.started) { c.started = true; Send(c, "Start"); }
            // FixedUpdate and the physics step run exactly once per frame here, while Unity runs
            // them on their own fixed timestep, zero or more times per frame.
            foreach (Component c in Live()) if (c.started) Send(c, "FixedUpdate");
            Physics.Simulate();
            foreach (Component c in Live()) if (c.started) Send(c, "Update");
            foreach (Routine r in routines.ToArray()) r.Resume();
            foreach (Component c in Live()) if (c.started) Send(c, "OnGUI");
            keys.Clear();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Step();
        }

        /// <summary>The active, enabled, awake components, checked again as each is reached.</summary>
        static IEnumerable<Component> Live()
        {
            foreach (GameObject o in objects.ToArray())
                foreach (Component c in o.components.ToArray())
                    if (c.awoken && !o.destroyed && o.activeInHierarchy && (!(c is Behaviour b) || b.enabled)) yield return c;
        }

        /// <summary>Calls a message method by name, whatever its access; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Send(Component c, string method, params object[] args)
        {
            MethodInfo m = Find(c.GetType(), method);
            // A method whose parameter count differs from the arguments is skipped, so a
            // parameterless OnCollisionEnter is never called, although Unity calls it.
            if (m == null || m.GetParameters().Length != args.Length) return;
            object result = Call(c, m, args);
            if (result is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
        }

        static MethodInfo Find(Type type, string method)
        {
            if (methods.TryGetValue((type, method), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == method);
            return methods[(type, method)] = found;
        }

        /// <summary>Calls a script's method; an exception is logged as an error naming the script and method.</summary>
        public static object Call(Component c, MethodInfo m, object[] args)
        {
            try { return m.Invoke(c, args); }
            catch (TargetInvocationException e) { Error(c.GetType().Name + "." + m.Name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
            return null;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            if (r.Advance()) routines.Add(r);
            return new Coroutine();
        }

        internal static IEnumerator InvokeLater(MonoBehaviour owner, string method, float delay)
        {
            yield return new WaitForSeconds(delay);
            Send(owner, method);
        }

        internal static void Log(string message, bool error)
        {
            Logs.Add(message);
            LogWriter.WriteLine(message);
            if (error) ErrorLogged?.Invoke(message);
        }

        static void Error(string message) => Log(message, true);

        internal static void OpenUrl(string url)
        {
            // The URL is only logged and reported to listeners, and nothing is opened.
            Log("Application.OpenURL: " + url, false);
            UrlOpened?.Invoke(url);
        }

        internal static void Quit()
        {
            // Quitting is only logged and reported, and the process goes on running.
            Log("Application.Quit", false);
            QuitRequested?.Invoke();
        }

        /// <summary>Sends OnCollisionEnter, or OnTriggerEnter where one is a trigger, to both objects when two colliders start to overlap.</summary>
        internal static void Collide(List<Collider> colliders)
        {
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    if (a.transform.IsChildOf(b.transform) || b.transform.IsChildOf(a.transform) || (a.attachedRigidbody == null && b.attachedRigidbody == null)) continue;
                    if (!a.bounds.Intersects(b.bounds)) continue;
                    now.Add((a, b));
                    if (contacts.Contains((a, b))) continue;
                    // Only enter messages are sent; the Stay and Exit messages that Unity also
                    // sends never occur.
                    if (a.isTrigger || b.isTrigger) { Message(a, "OnTriggerEnter", b); Message(b, "OnTriggerEnter", a); }
                    else { Message(a, "OnCollisionEnter", new Collision(b.gameObject)); Message(b, "OnCollisionEnter", new Collision(a.gameObject)); }
                }
            contacts.Clear();
            contacts.UnionWith(now);
        }

        static void Message(Collider target, string method, object arg)
        {
            GameObject o = target.gameObject;
            foreach (Component c in o.components.ToArray())
                if (o.activeInHierarchy && (!(c is Behaviour b) || b.enabled)) Send(c, method, arg);
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public bool stopped;
            double wakeAt;
            int yieldedAt;

            /// <summary>Runs to the next yield; false when the coroutine has ended.</summary>
            public bool Advance()
            {
                bool more;
                try { more = body.MoveNext(); }
                catch (Exception e) { Error(owner.GetType().Name + " coroutine: " + e.GetType().Name + ": " + e.Message); return false; }
                yieldedAt = frame;
                wakeAt = time + (body.Current is WaitForSeconds w ? w.seconds : 0);
                return more;
            }

            public void Resume()
            {
                if (stopped || owner.gameObject.destroyed || frame <= yieldedAt || time + 1e-6 < wakeAt) return;
                if (!Advance()) routines.Remove(this);
            }
        }
    }
}
