// Stand-in for the Unity engine, not the engine: the player loop, the messages it sends, trigger contacts and scene loading.
// The host (example/) drives it through Engine: it registers the scenes, runs frames and sends the mouse and application messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static bool building;
        internal static string pending, active;

        // The objects of the scene, in creation order.
        public static IReadOnlyList<GameObject> Objects => objects;

        // A prefab: an asset that is not in the scene and is never updated.
        public static GameObject Prefab(string name) => new GameObject(name, true);

        public static void Register(string scene, Action build) => scenes[scene] = build;

        // Destroys every object of the scene, builds the named one, then wakes and enables its active scripts.
        public static void Load(string scene)
        {
            pending = null;
            foreach (var root in Roots())
                Remove(root);
            touching.Clear();
            active = scene;
            building = true;
            try
            {
                scenes[scene]();
            }
            finally
            {
                building = false;
            }
            foreach (var root in Roots())
                Refresh(root);
        }

        public static void Frame()
        {
            var scripts = Scripts().Where(s => s.enabledState).ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                if (!script.enabledState)
                    continue;
                script.started = true;
                Call(script, "Start");
            }
            Call(scripts, "FixedUpdate");
            Triggers();
            Call(scripts, "Update");
            foreach (var gameObject in doomed.ToList())
                Remove(gameObject);
            doomed.Clear();
            if (pending != null)
                Load(pending);
        }

        // Sends a message (OnMouseDown, OnTriggerEnter2D, ...) to the enabled scripts of one object.
        public static void Send(GameObject target, string message, params object[] args) =>
            Call(target.components.OfType<MonoBehaviour>().ToList(), message, args);

        // Sends a message (OnApplicationPause, OnApplicationQuit) to every enabled script of the scene.
        public static void SendAll(string message, params object[] args) =>
            Call(Scripts(), message, args);

        public static bool Handles(MonoBehaviour script, string message) => Method(script.GetType(), message) != null;

        internal static void Destroy(GameObject gameObject)
        {
            if (!doomed.Contains(gameObject))
                doomed.Add(gameObject);
        }

        // Awake once and OnEnable for scripts that became active, OnDisable for those that stopped being so.
        internal static void Refresh(GameObject gameObject)
        {
            if (building || gameObject.prefab)
                return;
            foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                if (gameObject.activeInHierarchy && !script.enabledState)
                {
                    if (!script.awoken)
                    {
                        script.awoken = true;
                        Call(script, "Awake");
                    }
                    script.enabledState = true;
                    Call(script, "OnEnable");
                }
                else if (!gameObject.activeInHierarchy && script.enabledState)
                {
                    script.enabledState = false;
                    Call(script, "OnDisable");
                }
            }
            foreach (var child in gameObject.transform.children.ToList())
                Refresh(child.gameObject);
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static List<GameObject> Roots() => objects.Where(o => o.transform.parent == null).ToList();

        static void Remove(GameObject gameObject)
        {
            if (gameObject.destroyed || !objects.Contains(gameObject))
                return;
            gameObject.destroyed = true;
            Refresh(gameObject);
            gameObject.transform.parent?.children.Remove(gameObject.transform);
            Forget(gameObject);
        }

        static void Forget(GameObject gameObject)
        {
            objects.Remove(gameObject);
            foreach (var child in gameObject.transform.children)
                Forget(child.gameObject);
        }

        // OnTriggerEnter2D goes to both objects when two boxes start to overlap and one of them has a Rigidbody2D.
        static void Triggers()
        {
            var colliders = objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (!HasBody(a.transform) && !HasBody(b.transform) || !a.Overlaps(b))
                        continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b)))
                        continue;
                    Send(a.gameObject, "OnTriggerEnter2D", b);
                    Send(b.gameObject, "OnTriggerEnter2D", a);
                }
            touching = now;
        }

        static bool HasBody(Transform transform) =>
            transform != null && (transform.GetComponent<Rigidbody2D>() != null || HasBody(transform.parent));

        static void Call(List<MonoBehaviour> scripts, string message, params object[] args)
        {
            foreach (var script in scripts)
                if (script.enabledState)
                    Call(script, message, args);
        }

        static void Call(MonoBehaviour script, string message, params object[] args)
        {
            var method = Method(script.GetType(), message);
            if (method != null)
                method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
        }

        static MethodInfo Method(Type type, string message)
        {
            if (!methods.TryGetValue((type, message), out var method))
                methods[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method;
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
        // The scene is changed at the end of the frame; static fields survive, as in Unity.
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;

        public static Scene GetActiveScene() => new Scene { name = Engine.active };
    }
}
