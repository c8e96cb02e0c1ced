// Stand-in for the Unity engine (UnityEngine): objects, game objects, components, transforms and
// behaviours, with only the members that the game's scripts and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b) => Alive(a) ? Alive(b) && ReferenceEquals(a, b) : !Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        internal static bool Alive(Object o) => !(o is null) && !o.destroyed;
        internal Object Copy() => (Object)MemberwiseClone();

        public static GameObject Instantiate(GameObject original) => Engine.Clone(original, null);
        /// <summary>
        /// The rotation argument is dropped in this stub, unlike Unity, which gives the copy that
        /// rotation.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position);
        public static void Destroy(GameObject obj, float t = 0f) => Engine.Destroy(obj, t);
        public static void DontDestroyOnLoad(GameObject target) => target.keep = true;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, keep;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            Engine.objects.Add(this);
        }

        internal T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        // As the engine's serializer does, public string fields start empty rather than null. Awake
        // runs at once (OnEnable after it) on an active object, except while a scene is built.
        public T AddComponent<T>() where T : Component
        {
            var c = Attach((T)Activator.CreateInstance(typeof(T), true));
            foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(string) && !f.IsStatic && !f.IsInitOnly && f.GetValue(c) == null))
                f.SetValue(c, "");
            if (c is MonoBehaviour b && activeInHierarchy && !Engine.building) Engine.Wake(b);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!Engine.building && was != activeInHierarchy) Engine.Activate(this, !was);
        }

        /// <summary>
        /// A tag that no live object carries gives null here, even if the tag is not defined; Unity
        /// throws an exception for an undefined tag.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

        // Calls the method, private ones too, on every behaviour of this object.
        public void SendMessage(string methodName, object value = null)
        {
            // A name that no behaviour's method matches is skipped silently here; Unity's
            // SendMessage by default logs an error when no receiver is found.
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) Engine.Call(b, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        Transform parentT;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 position
        {
            // Position is the parent's position plus the local offset, with no parent rotation or
            // scale, unlike Unity's Transform, which applies both.
            get => parentT is null ? localPosition : parentT.position + localPosition;
            set => localPosition = parentT is null ? value : value - parentT.position;
        }

        // Setting the parent keeps the world position.
        public Transform parent
        {
            get => parentT;
            set
            {
                var p = position;
                parentT?.children.Remove(this);
                parentT = value;
                value?.children.Add(this);
                position = p;
            }
        }

        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// This moves along world axes, while Unity's Translate by default moves in the object's
        /// own space; the two agree only while the object is unrotated.
        /// </summary>
        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Routine> routines = new List<Routine>();
        internal List<(string method, double due)> invokes = new List<(string, double)>();

        // Runs the routine at once up to its first yield.
        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Routine { body = routine };
            routines.Add(r);
            Engine.Step(r);
        }

        public void StopAllCoroutines()
        {
            routines.ForEach(r => r.done = true);
            routines.Clear();
        }

        public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.now + time));
        public void CancelInvoke() => invokes.Clear();
    }

    internal class Routine
    {
        internal IEnumerator body;
        internal bool done;
        internal double until;
        internal int frame;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
