// Stand-in for the Unity engine (UnityEngine): the player loop, object lifetime, scenes and prefabs, and the host's
// controls (the input half of Host is in HostInput.cs). Written for this project; no renderer.
//
// For the other engine files (internal):
//   Host.AllObjects()                     every live GameObject (scene objects, no prefab templates), in creation order
//   Host.Subtree(go)                      go and its descendants, depth first
//   GameObject.GetComponents<Component>() every component, the Transform first
//   partial methods for the devices part: BeginFrameInput, EndFrameInput (called each frame), ResetInput (Host.Reset)
// Inside a scene or prefab builder and inside Instantiate, Awake/OnEnable wait until the whole hierarchy is made (as
// when Unity loads a scene), so a builder may set fields after AddComponent. Instantiate copies the public and
// [SerializeField] fields of scripts (serializable types only: no delegates, dictionaries, interfaces) and every field
// that an engine type (namespace UnityEngine*) declares.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static partial class Host
    {
        static string rootFolder;
        static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<GameObject>> prefabBuilders = new Dictionary<string, Func<GameObject>>();
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<KeyValuePair<string, AsyncOperation>> sceneLoads = new List<KeyValuePair<string, AsyncOperation>>();
        static readonly List<GameObject> deferred = new List<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int deferDepth;
        static bool buildingAsset, quitSent, waitingOnIO, inFrame;
        internal static string activeScene = string.Empty;
        internal static double time;
        internal static int frameCount;

        public static string RootFolder
        {
            get
            {
                string env = Environment.GetEnvironmentVariable("UNITY_ROOT");
                return rootFolder ??= string.IsNullOrEmpty(env) ? Path.Combine(AppContext.BaseDirectory, "PlayerData") : env;
            }
            set
            {
                rootFolder = value;
                PlayerPrefs.Unload();
            }
        }

        public static Dictionary<string, string> HostMap { get; } = ParseHosts(Environment.GetEnvironmentVariable("UNITY_HOSTS"));
        /// <summary>
        /// Host.time advances by this fixed step every frame, however much real time passes, unlike
        /// Unity, whose frame time follows the real clock.
        /// </summary>
        internal const float FrameTime = 1f / 30;   // game seconds per frame
        public static bool QuitRequested { get; internal set; }
        public static List<string> Log { get; } = new List<string>();
        public static string LastOpenedUrl { get; internal set; }   // the last Application.OpenURL

        static Dictionary<string, string> ParseHosts(string setting)
        {
            Dictionary<string, string> map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in (setting ?? string.Empty).Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split('=', 2);
                if (kv.Length == 2)
                {
                    map[kv[0].Trim()] = kv[1].Trim();
                }
            }
            return map;
        }

        internal static string Folder(string name)
        {
            string path = Path.Combine(RootFolder, name);
            Directory.CreateDirectory(path);
            return path;
        }

        public static void RegisterScene(string name, Action build) => sceneBuilders[name] = build;

        public static void RegisterPrefab(string path, Func<GameObject> build) => prefabBuilders[path] = build;

        // The live objects are destroyed as by DestroyImmediate (OnDisable, OnDestroy), so none stays subscribed.
        public static void Reset()
        {
            while (objects.Count > 0)
            {
                DestroyNow(objects[0]);
            }
            toDestroy.Clear();
            coroutines.Clear();
            sceneLoads.Clear();
            prefabs.Clear();
            quitSent = QuitRequested = false;
            activeScene = string.Empty;
            time = 0;
            frameCount = 0;
            LastOpenedUrl = null;
            lock (Log)
            {
                Log.Clear();
            }
            PlayerPrefs.Unload();
            Screen.SetResolution(Screen.DefaultWidth, Screen.DefaultHeight, true);
            ResetInput();
        }

        static partial void BeginFrameInput();
        static partial void EndFrameInput();
        static partial void ResetInput();

        public static void RunFrame()
        {
            inFrame = true;
            LoadPendingScenes();
            BeginFrameInput();
            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    // A Start that returns IEnumerator is only invoked here and its returned
                    // enumerator is dropped, so its body never runs, unlike Unity, which runs such
                    // a Start as a coroutine.
                    Send(b, "Start");
                }
            }
            SendToStarted("Update");
            waitingOnIO = RunCoroutines();
            SendToStarted("LateUpdate");
            // OnGUI is called once per frame in this stub, unlike Unity, which calls it several
            // times a frame, once for each GUI event such as layout, repaint and input.
            SendToStarted("OnGUI");
            foreach (MonoBehaviour b in Behaviours())
            {
                if (Runs(b) && b.GetComponent<Camera>() != null)
                {
                    Send(b, "OnPostRender");
                }
            }
            // Objects passed to Destroy go only here, after OnPostRender at the very end of the
            // frame, whereas Unity destroys them after the Update loop and before rendering.
            while (toDestroy.Count > 0)
            {
                Object o = toDestroy[0];
                toDestroy.RemoveAt(0);
                DestroyNow(o);
            }
            EndFrameInput();
            time += FrameTime;
            frameCount++;
            inFrame = false;
            if (QuitRequested && !quitSent)
            {
                quitSent = true;
                foreach (MonoBehaviour b in Behaviours())
                {
                    if (b.gameObject.activeInHierarchy)
                    {
                        Send(b, "OnApplicationQuit");
                    }
                }
            }
        }

        // Frames until Application.Quit; after a frame in which a coroutine waits on a pending request (WWW), a
        // millisecond's pause.
        public static int Run(int maxFrames)
        {
            int n = 0;
            for (; n < maxFrames && !QuitRequested; n++)
            {
                RunFrame();
                if (waitingOnIO)
                {
                    Thread.Sleep(1);
                }
            }
            return n;
        }

        static IEnumerable<MonoBehaviour> Behaviours() => objects.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray());

        static bool Runs(MonoBehaviour b) => !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy;

        static void SendToStarted(string message)
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started && Runs(b))
                {
                    Send(b, message);
                }
            }
        }

        internal static IEnumerable<GameObject> AllObjects() => objects.ToArray();

        internal static IEnumerable<GameObject> Subtree(GameObject g)
        {
            yield return g;
            foreach (Transform t in g.transform.children.ToArray())
            {
                foreach (GameObject d in Subtree(t.gameObject))
                {
                    yield return d;
                }
            }
        }

        // A parameterless instance method by name (any access, base classes too).
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m))
            {
                return m;
            }
            for (Type t = type; t != null && m == null; t = t.BaseType)
            {
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && !x.IsGenericMethodDefinition && x.GetParameters().Length == 0);
            }
            return methods[(type, name)] = m;
        }

        // Calls a MonoBehaviour's message method; an exception is logged.
        static void Send(Component c, string message)
        {
            MethodInfo m = c is MonoBehaviour ? FindMethod(c.GetType(), message) : null;
            try
            {
                m?.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        internal static void Write(string level, object message)
        {
            string line = "[" + level + "] " + (message?.ToString() ?? "Null");
            lock (Log)
            {
                Log.Add(line);
            }
            Console.WriteLine(line);
        }

        // ---- object lifetime ----

        internal static void Register(GameObject g)
        {
            if (!buildingAsset)
            {
                g.live = true;
                objects.Add(g);
                Refresh(g, false);
            }
        }

        // Brings g's components (and, if deep, its descendants') in line with activeInHierarchy/enabled: Awake once,
        // OnEnable/OnDisable on change; an inactive GameObject's coroutines stop.
        internal static void Refresh(GameObject g, bool deep)
        {
            if (!g.live)
            {
                return;
            }
            if (deferDepth > 0)
            {
                if (!deferred.Contains(g))
                {
                    deferred.Add(g);
                }
                return;
            }
            foreach (Component c in g.components.ToArray())
            {
                if (c.destroyed)
                {
                    continue;
                }
                if (!c.awoken && g.activeInHierarchy)
                {
                    c.awoken = true;
                    Send(c, "Awake");
                }
                bool on = !c.destroyed && g.activeInHierarchy && c is Behaviour b && b.enabled;
                if (on != c.enableSent)
                {
                    c.enableSent = on;
                    Send(c, on ? "OnEnable" : "OnDisable");
                }
            }
            if (!g.activeInHierarchy)
            {
                coroutines.ForEach(co => co.done |= co.owner.gameObject == g);
            }
            if (deep)
            {
                foreach (Transform t in g.transform.children.ToArray())
                {
                    Refresh(t.gameObject, true);
                }
            }
        }

        // Runs build with Awake/OnEnable held back until it (and any builder around it) returns.
        static void Deferred(Action build)
        {
            deferDepth++;
            try
            {
                build();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            finally
            {
                deferDepth--;
            }
            if (deferDepth == 0)
            {
                GameObject[] list = deferred.ToArray();
                deferred.Clear();
                foreach (GameObject g in list)
                {
                    Refresh(g, true);
                }
            }
        }

        internal static void DestroyLater(Object o)
        {
            if (!Object.IsNull(o) && !toDestroy.Contains(o))
            {
                toDestroy.Add(o);
            }
        }

        // OnDisable and OnDestroy (for what had them started), then the object equals null.
        internal static void DestroyNow(Object o)
        {
            if (Object.IsNull(o))
            {
                return;
            }
            if (o is GameObject g)
            {
                GameObject[] all = Subtree(g).ToArray();
                foreach (GameObject x in all)
                {
                    foreach (Component c in x.components.ToArray())
                    {
                        Retire(c);
                    }
                }
                foreach (GameObject x in all)
                {
                    x.destroyed = true;
                    x.live = false;
                    x.components.ForEach(c => c.destroyed = true);
                    objects.Remove(x);
                }
                g.transform.parent?.children.Remove(g.transform);
            }
            else
            {
                Component c = (Component)o;
                Retire(c);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        static void Retire(Component c)
        {
            if (c.enableSent)
            {
                c.enableSent = false;
                Send(c, "OnDisable");
            }
            if (c.awoken && c.gameObject.live)
            {
                Send(c, "OnDestroy");
            }
            coroutines.ForEach(co => co.done |= co.owner == c);
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original, Vector3? position)
        {
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = null;
            Deferred(() =>
            {
                copy = CopyTree(src, map);
                copy.name = src.name + "(Clone)";
                foreach (KeyValuePair<Object, Object> pair in map)
                {
                    if (pair.Key is Component c && !(c is Transform))
                    {
                        CopyFields(c, (Component)pair.Value, map);
                    }
                }
                if (position.HasValue)
                {
                    copy.transform.position = position.Value;
                }
            });
            return original is Component oc ? map[oc] : copy;
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(src.name) { tag = src.tag };
            g.SetActive(src.activeSelf);
            map[src] = g;
            foreach (Component c in src.components)
            {
                if (c is Transform t)
                {
                    g.AddComponent(t.GetType());
                    g.transform.CopyFrom(t);
                    map[t] = g.transform;
                }
                else
                {
                    Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                    g.Attach(n);
                    map[c] = n;
                }
            }
            foreach (Transform child in src.transform.children)
            {
                CopyTree(child.gameObject, map).transform.SetParent(g.transform, false);
            }
            return g;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
            {
                bool engine = t.Namespace != null && t.Namespace.StartsWith("UnityEngine", StringComparison.Ordinal);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsDefined(typeof(NonSerializedAttribute)) && (engine || (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && Serialized(f.FieldType)))
                    {
                        f.SetValue(to, Remap(f.GetValue(from), map));
                    }
                }
            }
        }

        // The field types Unity would serialize.
        static bool Serialized(Type t)
        {
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 && Serialized(t.GetElementType());
            }
            if (t.IsGenericType)
            {
                return t.GetGenericTypeDefinition() == typeof(List<>) && Serialized(t.GetGenericArguments()[0]);
            }
            // Any struct passes this check, with or without [Serializable], while Unity serializes
            // only built-in structs and structs marked [Serializable].
            return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) ||
                (t.IsDefined(typeof(SerializableAttribute), false) && t != typeof(object) && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t));
        }

        // References into the copied hierarchy go to the copies; arrays and lists are new containers.
        static object Remap(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object o:
                    return map.TryGetValue(o, out Object m) ? m : o;
                case Array a:
                    Array b = (Array)a.Clone();
                    for (int i = 0; i < a.Length; i++)
                    {
                        b.SetValue(Remap(a.GetValue(i), map), i);
                    }
                    return b;
                case IList l when value.GetType().IsGenericType:
                    IList n = (IList)Activator.CreateInstance(value.GetType());
                    foreach (object x in l)
                    {
                        n.Add(Remap(x, map));
                    }
                    return n;
                // An instance of a [Serializable] class is returned as the same reference, so the
                // clone shares it with the original, unlike Unity, which gives the clone its own
                // copy.
                default:
                    return value;
            }
        }

        // ---- scenes and prefabs ----

        internal static AsyncOperation QueueScene(string name, bool background = false)
        {
            AsyncOperation op = new AsyncOperation { background = background };
            sceneLoads.Add(new KeyValuePair<string, AsyncOperation>(name, op));
            return op;
        }

        // A load asked for during a frame happens at the start of the next one (a background load after three frames
        // of progress): every root not kept by DontDestroyOnLoad is destroyed, then the host's builder makes the scene's objects.
        static void LoadPendingScenes()
        {
            while (sceneLoads.Count > 0)
            {
                KeyValuePair<string, AsyncOperation> load = sceneLoads[0];
                if (load.Value.background && load.Value.prepared < 0.9f)
                {
                    load.Value.prepared = Math.Min(0.9f, load.Value.prepared + 0.3f);
                    break;
                }
                sceneLoads.RemoveAt(0);
                foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.keepOnLoad).ToArray())
                {
                    DestroyNow(g);
                }
                activeScene = load.Key;
                if (sceneBuilders.TryGetValue(load.Key, out Action build))
                {
                    Deferred(build);
                }
                else
                {
                    // An unknown scene still destroys the current roots and loads as an empty
                    // scene with a warning, unlike Unity, which logs an error and leaves the
                    // current scene loaded.
                    Debug.LogWarning("Scene '" + load.Key + "' is not registered by the host: loaded empty");
                }
                load.Value.Finish();
            }
        }

        // The template is built once (outside every scene: no messages, not found by Find) and cached.
        internal static GameObject LoadPrefab(string path)
        {
            if (prefabs.TryGetValue(path, out GameObject p))
            {
                return p;
            }
            if (!prefabBuilders.TryGetValue(path, out Func<GameObject> build))
            {
                return null;
            }
            bool outer = buildingAsset;
            buildingAsset = true;
            try
            {
                p = build();
            }
            finally
            {
                buildingAsset = outer;
            }
            return prefabs[path] = p;
        }

        internal static void UnloadPrefabs() => prefabs.Clear();
    }
}
