// Stand-in for the Unity engine's player loop: scene building and loading, the frame (fixed steps,
// physics, Update, coroutines, Invoke, LateUpdate), Instantiate and Destroy. Engine is the host's
// handle on it: the start registers its scenes here and runs the frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<Exception> Errors = new List<Exception>();
        public static bool Quitting { get; internal set; }
        public static IReadOnlyList<GameObject> Objects => objects;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool building;
        static readonly List<(GameObject obj, double due)> doomed = new List<(GameObject, double)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static (string name, AsyncOperation op)? pending;
        static double fixedTime;

        // Forgets every object and all engine state, as a fresh start of the program.
        public static void Reset()
        {
            foreach (var g in objects.ToList()) DestroyNow(g);
            objects.Clear();
            doomed.Clear();
            pending = null;
            fixedTime = 0;
            Time.Reset();
            Input.Reset();
            LeanTween.cancelAll();
            Physics2D.Reset();
            PlayerPrefs.Unload();
            EasyMobile.GameServices.Reset();
            Quitting = false;
            Errors.Clear();
        }

        public static void Press(KeyCode key) => Input.Press(key, true);
        public static void Release(KeyCode key) => Input.Press(key, false);

        // What the engine sends every running behaviour when the game loses or regains focus.
        public static void Broadcast(string methodName, bool value) => Behaviours(true).ForEach(b => Call(b, methodName, value));

        internal static AsyncOperation RequestLoad(string name)
        {
            var op = new AsyncOperation { progress = 0.9f };
            pending = (name, op);
            return op;
        }

        // Destroys the current scene but what DontDestroyOnLoad keeps, builds the named one, then
        // wakes its active objects.
        public static void LoadScene(string name)
        {
            foreach (var g in objects.Where(g => g.transform.parent is null && !g.keep).ToList()) DestroyNow(g);
            int first = objects.Count;
            building = true;
            try { Scenes[name](); }
            finally { building = false; }
            foreach (var g in objects.Skip(first).ToList())
                if (g.activeInHierarchy)
                    foreach (var b in g.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList()) Wake(b);
        }

        public static void Frame()
        {
            if (pending is var (name, op))
            {
                pending = null;
                LoadScene(name);
                op.progress = 1f;
                op.isDone = true;
            }
            Time.frameCount++;
            float dt = FrameTime * Time.timeScale;
            Time.now += dt;
            Input.NextFrame();
            ForEach(b => { if (!b.started) { b.started = true; Call(b, "Start"); } });
            Time.deltaTime = 0.02f;
            for (; fixedTime + 0.02 <= Time.now + 1e-9; fixedTime += 0.02)
            {
                ForEach(b => { if (b.started) Call(b, "FixedUpdate"); });
                Physics2D.Step(0.02f);
            }
            Time.deltaTime = dt;
            ForEach(b => { if (b.started) Call(b, "Update"); });
            LeanTween.Step(dt);
            ForEach(b =>
            {
                foreach (var r in b.routines.ToList())
                    if (!r.done && Time.frameCount > r.frame && Time.now >= r.until - 1e-9) Step(r);
                b.routines.RemoveAll(r => r.done);
            });
            foreach (var b in Behaviours(false))
                foreach (var i in b.invokes.Where(i => i.due <= Time.now + 1e-9).ToList())
                {
                    b.invokes.Remove(i);
                    Call(b, i.method);
                }
            ForEach(b => { if (b.started) Call(b, "LateUpdate"); });
            foreach (var d in doomed.Where(d => d.due <= Time.now + 1e-9).ToList())
            {
                doomed.Remove(d);
                DestroyNow(d.obj);
            }
        }

        // Every behaviour of the live objects, or only those that run this frame.
        internal static List<MonoBehaviour> Behaviours(bool running) => objects.ToList()
            .Where(g => !running || g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        static void ForEach(Action<MonoBehaviour> act)
        {
            foreach (var b in Behaviours(true))
                if (Object.Alive(b) && b.enabled && b.gameObject.activeInHierarchy) act(b);
        }

        internal static List<T> Live<T>() where T : Component => objects.Where(g => g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<T>()).Where(c => !(c is Behaviour b) || b.enabled).ToList();

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
            if (b.enabled) Call(b, "OnEnable");
        }

        // OnEnable or OnDisable for the behaviours of an object and its active children.
        internal static void Activate(GameObject g, bool on)
        {
            foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
            {
                if (on) Wake(b);
                else if (b.awoken)
                {
                    if (b.enabled) Call(b, "OnDisable");
                    b.StopAllCoroutines();
                }
            }
            foreach (var c in g.transform.children.ToList())
                if (c.gameObject.active) Activate(c.gameObject, on);
        }

        internal static void Destroy(GameObject obj, float t)
        {
            doomed.Add((obj, Time.now + t));
        }

        /// <summary>
        /// No OnDestroy message reaches the behaviours here, unlike Unity, which calls OnDestroy on
        /// the behaviours of a destroyed object that has been active.
        /// </summary>
        static void DestroyNow(GameObject g)
        {
            if (g.destroyed) return;
            if (g.activeInHierarchy) Activate(g, false);
            foreach (var c in g.transform.children.ToList()) DestroyNow(c.gameObject);
            g.transform.parent = null;
            g.destroyed = true;
            g.components.ForEach(c => c.destroyed = true);
            objects.Remove(g);
        }

        // Copies the object tree and its components; references inside the tree point at the copies
        // and arrays are copied.
        internal static GameObject Clone(GameObject original, Vector3? position)
        {
            var map = new Dictionary<Object, Object>();
            var root = CopyTree(original, null, map);
            foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform))) Remap(c, map);
            if (position.HasValue) root.transform.position = position.Value;
            if (root.activeInHierarchy) Activate(root, true);
            return root;
        }

        static GameObject CopyTree(GameObject g, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(g.name) { tag = g.tag, active = g.active };
            map[g] = copy;
            map[g.transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.localPosition = g.transform.localPosition;
            copy.transform.rotation = g.transform.rotation;
            foreach (var c in g.components.Where(c => !(c is Transform)))
            {
                var k = (Component)c.Copy();
                if (k is MonoBehaviour m)
                {
                    m.awoken = m.started = false;
                    m.routines = new List<Routine>();
                    m.invokes = new List<(string, double)>();
                }
                map[c] = copy.Attach(k);
            }
            foreach (var child in g.transform.children) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            object Swap(object v) => v is Object o && !(o is null) && map.TryGetValue(o, out var n) ? n : v;
            for (var t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(c);
                    // Only array fields get their own copy; a List or other collection field stays
                    // shared by the original and the clone, unlike Unity's Instantiate, which
                    // gives the clone its own copy of each serialized list.
                    if (v is Array a)
                    {
                        var copy = (Array)a.Clone();
                        for (int i = 0; i < copy.Length; i++) copy.SetValue(Swap(copy.GetValue(i)), i);
                        v = copy;
                    }
                    f.SetValue(c, Swap(v));
                }
        }

        internal static void Step(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) { r.done = true; return; }
            }
            catch (Exception e) { r.done = true; Report(e); return; }
            r.frame = Time.frameCount;
            r.until = Time.now + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
        }

        // Calls a behaviour's method by name, private ones too, turning the value into its parameter.
        internal static void Call(MonoBehaviour b, string name, object value = null)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
            {
                for (var t = b.GetType(); m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                methods[key] = m;
            }
            if (m == null) return;
            var ps = m.GetParameters();
            try
            {
                object[] args = null;
                if (ps.Length == 1)
                {
                    var type = ps[0].ParameterType;
                    args = new[] { value == null ? (type.IsValueType ? Activator.CreateInstance(type) : null)
                        : type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture) };
                }
                m.Invoke(b, args);
            }
            catch (Exception e) { Report(e is TargetInvocationException t ? t.InnerException : e); }
        }

        static void Report(Exception e)
        {
            Errors.Add(e);
            Console.Error.WriteLine(e);
        }
    }
}
