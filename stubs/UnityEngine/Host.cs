// A stand-in for the Unity engine, which is not rebuilt here: the host side that an engine supplies,
// scenes registered by name, frames, Invokes and the end-of-frame Destroy and LoadScene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Not a Unity class. Its Rigidbody2D step moves bodies by velocity alone, with none of the
    /// gravity or collisions that Unity's physics applies.
    /// </summary>
    public static class Host
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> toAwake = new List<MonoBehaviour>();
        internal static readonly List<GameObject> toDestroy = new List<GameObject>();
        internal static readonly List<(MonoBehaviour who, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static string sceneName = "", sceneToLoad;
        internal static float time;

        // The scene's contents: the objects that Load makes under that name.
        public static void Register(string name, Action build) => scenes[name] = build;

        // The active scene's live objects, in the order made; Find and `show` see the active ones.
        public static IEnumerable<GameObject> Active() => objects.Where(g => g.active && !g.destroyed);

        public static void Load(string name)
        {
            if (!scenes.TryGetValue(name, out var build))
            {
                Console.WriteLine($"Scene '{name}' couldn't be loaded: it is not registered");
                return;
            }
            Awake();
            foreach (var g in objects.Where(g => !g.kept)) g.destroyed = true;
            Sweep();
            sceneName = name;
            build();
            Awake();
        }

        // events: what the host's UI delivers in this frame, after the Starts, as Unity's EventSystem does.
        public static void Frame(float deltaTime, Action events = null)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            Input.NextFrame();
            var now = Active().ToList();
            foreach (var script in now.SelectMany(Scripts).Where(s => !s.started).ToList())
            {
                script.started = true;
                Call(script, "Start");
            }
            events?.Invoke();
            foreach (var g in now)
                if (g.active && g) foreach (var script in Scripts(g).Where(s => s.started)) Call(script, "Update");
            foreach (var body in now.Select(g => g.GetComponent<Rigidbody2D>()).Where(b => b))
                body.transform.position += body.velocity * deltaTime;
            var due = invokes.Where(i => i.due <= time).OrderBy(i => i.due).ToList();
            invokes.RemoveAll(due.Contains);
            foreach (var i in due) if (i.who) Call(i.who, i.method);
            foreach (var g in toDestroy) Kill(g);
            toDestroy.Clear();
            Sweep();
            if (sceneToLoad != null)
            {
                var next = sceneToLoad;
                sceneToLoad = null;
                Load(next);
            }
        }

        // Start afresh: no objects, scenes, Invokes, input, time or quit.
        public static void Reset()
        {
            objects.Clear(); toAwake.Clear(); toDestroy.Clear(); invokes.Clear(); scenes.Clear();
            sceneName = ""; sceneToLoad = null; time = 0;
            Input.Reset();
            Application.quitRequested = false;
            Screen.fullScreen = false;
        }

        internal static void Awake()
        {
            var fresh = toAwake.ToList();
            toAwake.Clear();
            foreach (var script in fresh) Call(script, "Awake");
        }

        static IEnumerable<MonoBehaviour> Scripts(GameObject g) => g.components.OfType<MonoBehaviour>().ToList();

        internal static void Kill(GameObject g)
        {
            g.destroyed = true;
            g.transform.parent = null;
            foreach (var child in g.transform.children.ToList()) Kill(child.gameObject);
        }

        static void Sweep()
        {
            objects.RemoveAll(g => g.destroyed);
            invokes.RemoveAll(i => !i.who);
        }

        // A callback's exception is printed, as Unity's console shows it, and the frame goes on.
        public static void Call(object target, string method)
        {
            // Only the exception's type and message are printed, with none of the stack trace that
            // Unity's console shows.
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try { m?.Invoke(target, null); }
            catch (TargetInvocationException e)
            {
                Console.WriteLine($"{e.InnerException.GetType().Name}: {e.InnerException.Message}");
            }
        }
    }
}
