// Stand-in for the Unity player loop: scenes made by registered builders, Awake/Start/Update/FixedUpdate,
// Invoke and coroutines on scaled time, and the traces of what a player would see or hear.
// Not Unity's code; the host program (example/) and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public const float FrameTime = 0.02f;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static int pendingScene = -1;
        static bool building;
        static long frame;
        static float scaledTime;

        // Each line a player would see or hear: an address opened, a log line, a scene loaded, a sound, quit.
        public static readonly List<string> Traces = new List<string>();
        public static bool QuitRequested { get; internal set; }
        public static int SceneIndex { get; private set; } = -1;
        public static int ScenesLoaded { get; private set; }

        public static IEnumerable<GameObject> Objects
        {
            get { return objects.ToArray(); }
        }

        public static void RegisterScene(int buildIndex, Action builder)
        {
            builders[buildIndex] = builder;
        }

        // A fresh launch: no objects, no saved data, the device and the services as new.
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
                Object.Destroy(go);
            objects.Clear();
            invokes.Clear();
            routines.Clear();
            Traces.Clear();
            pendingScene = -1;
            SceneIndex = -1;
            QuitRequested = false;
            scaledTime = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            AudioListener.pause = false;
            PlayerPrefs.DeleteAll();
            Device.Reset();
            Social.Active = new SocialPlatforms.SocialService("Game Center");
            EventSystems.EventSystem.current.SetSelectedGameObject(null);
            UnityEngine.Purchasing.StoreService.Reset();
            GoogleMobileAds.Api.RewardBasedVideoAd.Reset();
        }

        internal static void Trace(string line)
        {
            Traces.Add(line);
        }

        internal static void Add(GameObject go)
        {
            objects.Add(go);
        }

        internal static void Remove(GameObject go)
        {
            objects.Remove(go);
        }

        internal static void Added(Component c)
        {
            if (!building && c is MonoBehaviour mb && c.gameObject.activeInHierarchy)
                Awake(mb);
        }

        internal static void Activated(GameObject go)
        {
            if (!building && go.activeInHierarchy)
                foreach (MonoBehaviour mb in go.transform.GetComponentsInChildren<MonoBehaviour>())
                    Awake(mb);
        }

        static void Awake(MonoBehaviour mb)
        {
            if (mb.awoken || mb.destroyed)
                return;
            mb.awoken = true;
            Call(mb, "Awake");
        }

        static MethodInfo Find(Type type, string name, int parameters)
        {
            string key = type.FullName + "." + name + "/" + parameters;
            if (methods.TryGetValue(key, out MethodInfo found))
                return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == parameters)
                        found = m;
            methods[key] = found;
            return found;
        }

        static void Call(MonoBehaviour mb, string name, params object[] args)
        {
            MethodInfo m = Find(mb.GetType(), name, args.Length);
            if (m == null)
                return;
            try
            {
                m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the script's own exception, which ends the whole frame and skips the
                // remaining scripts. Unity logs an exception thrown in a message and goes on with
                // the other scripts.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        static List<MonoBehaviour> Running()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour mb && mb.enabled && mb.awoken)
                            list.Add(mb);
            return list;
        }

        // One frame: Start where due, FixedUpdate, Update, the input (a click, as the event system's Update
        // handles it), the due Invoke calls and coroutine steps, then a scene load asked for during the frame.
        public static void Frame(Action input = null)
        {
            frame++;
            Time.deltaTime = FrameTime * Time.timeScale;
            scaledTime += Time.deltaTime;
            foreach (MonoBehaviour mb in Running())
                if (!mb.started && !mb.destroyed)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            // Runs FixedUpdate exactly once per frame whenever time is running. Unity runs it zero
            // or more times per frame, as many times as the accumulated fixed time step calls for.
            if (Time.timeScale > 0)
                foreach (MonoBehaviour mb in Running())
                    if (mb.started && !mb.destroyed)
                        Call(mb, "FixedUpdate");
            foreach (MonoBehaviour mb in Running())
                if (mb.started && !mb.destroyed)
                    Call(mb, "Update");
            if (input != null)
                input();
            RunInvokes();
            RunRoutines();
            if (pendingScene >= 0)
                LoadNow();
        }

        public static void SendCollision(GameObject go, Collision collision)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed)
                    Call(mb, "OnCollisionEnter", collision);
        }

        internal static void LoadScene(int buildIndex)
        {
            pendingScene = buildIndex;
        }

        static void LoadNow()
        {
            int index = pendingScene;
            pendingScene = -1;
            foreach (GameObject go in objects.ToArray())
                if (!go.transform.root.gameObject.keptOnLoad)
                    Object.Destroy(go);
            SceneIndex = index;
            ScenesLoaded++;
            Trace("scene loaded: " + index);
            building = true;
            try
            {
                builders[index]();
            }
            finally
            {
                building = false;
            }
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour mb)
                            Awake(mb);
        }

        class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due;
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float due;
            public long frame;
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay)
        {
            invokes.Add(new Invocation { target = target, method = method, due = scaledTime + delay });
        }

        internal static void CancelInvokes(MonoBehaviour target, string method)
        {
            invokes.RemoveAll(i => i.target == (object)target && (method == null || i.method == method));
        }

        static void RunInvokes()
        {
            while (true)
            {
                Invocation next = null;
                foreach (Invocation i in invokes)
                    if (i.due <= scaledTime + 1e-4f && (next == null || i.due < next.due))
                        next = i;
                if (next == null)
                    return;
                invokes.Remove(next);
                if (!next.target.destroyed)
                    Call(next.target, next.method);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Step(new Routine { owner = owner, steps = steps });
        }

        static void Step(Routine r)
        {
            if (!r.steps.MoveNext())
                return;
            // Any yielded value other than WaitForSeconds, including a nested IEnumerator, waits
            // only until the next frame. Unity waits for a yielded nested coroutine to finish
            // before going on.
            WaitForSeconds wait = r.steps.Current as WaitForSeconds;
            r.due = scaledTime + (wait != null ? wait.seconds : 0);
            r.frame = frame;
            routines.Add(r);
        }

        static void RunRoutines()
        {
            foreach (Routine r in routines.ToArray())
            {
                // Only destruction stops a coroutine here, so it keeps stepping while its
                // GameObject is inactive. Unity stops a GameObject's coroutines when the
                // GameObject is deactivated.
                if (r.owner.destroyed)
                    routines.Remove(r);
                else if (r.frame < frame && r.due <= scaledTime + 1e-4f)
                {
                    routines.Remove(r);
                    Step(r);
                }
            }
        }
    }

    // The device the game runs on: settable by the host and by tests; defaults are this machine's.
    public static class Device
    {
        public static RuntimePlatform platform;
        public static NetworkReachability network;
        public static int memorySize;

        static Device()
        {
            Reset();
        }

        public static void Reset()
        {
            platform = RuntimePlatform.LinuxPlayer;
            network = NetworkReachability.ReachableViaLocalAreaNetwork;
            memorySize = MachineMemory();
        }

        static int MachineMemory()
        {
            try
            {
                foreach (string line in System.IO.File.ReadAllLines("/proc/meminfo"))
                    if (line.StartsWith("MemTotal:"))
                        return (int)(long.Parse(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)[1]) / 1024);
            }
            catch (System.IO.IOException)
            {
            }
            return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
        }
    }
}
