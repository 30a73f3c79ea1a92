// A stand-in for the Unity engine, which is not rebuilt here: objects, components and scripts,
// with only the members that the game's scripts call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;
        internal virtual bool alive => !destroyed;

        // Takes effect at the end of the frame, with the object's children and its pending Invokes.
        public static void Destroy(Object obj)
        {
            // Only GameObjects are destroyed. A component passed here stays, unlike Unity, which
            // removes that component.
            if (obj is GameObject g && g) Host.toDestroy.Add(g);
        }

        // At once, with the object's children; the pending Invokes go at the end of the frame.
        public static void DestroyImmediate(Object obj)
        {
            if (obj is GameObject g && g) Host.Kill(g);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }

        /// <summary>
        /// The copy takes the components shallowly but no children, and it is always active. Unity
        /// copies the whole hierarchy and keeps the original's active state.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            foreach (var c in original.components) copy.Add((Component)c.MemberwiseClone());
            Host.Awake();
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static implicit operator bool(Object o) => o is not null && o.alive;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (!a && !b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other && this == other;
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept, inScene;

        // Made by the host or by Instantiate: in the active scene at once.
        public GameObject(string name) : this(name, true) { }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transform = new Transform { gameObject = this };
            if (inScene) Host.objects.Add(this);
        }

        // Host side: a prefab, made outside any scene, for Instantiate to copy.
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public GameObject gameObject => this;

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (inScene && c is MonoBehaviour m) Host.toAwake.Add(m);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>
        /// Children keep their own flag, so Find still sees them under an inactive parent, unlike
        /// Unity.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public static GameObject Find(string name) => Host.Active().FirstOrDefault(g => g.name == name);

        public static GameObject FindWithTag(string tag) => Host.Active().FirstOrDefault(g => g.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Active().Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal override bool alive => !destroyed && gameObject.alive;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    // The world position; children keep their offset and move with their parent.
    public class Transform : Component
    {
        Vector3 _position;
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            get => _position;
            set
            {
                var offset = value - _position;
                _position = value;
                foreach (var child in children) child.position += offset;
            }
        }

        public Transform parent
        {
            get => _parent;
            set
            {
                _parent?.children.Remove(this);
                _parent = value;
                _parent?.children.Add(this);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Calls the named method, private ones too, after that many seconds of game time.
        public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Host.time + time));

        public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(i => ReferenceEquals(i.who, this) && i.method == methodName);
    }
}
