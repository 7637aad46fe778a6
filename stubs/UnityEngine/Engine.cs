// Stand-in for the Unity engine: the player loop (life cycle, coroutines, Invoke, messages, scene loads, scene-data placeholders) and the driver API (not Unity's) that the Player and tests use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static Action<string> SceneLoader;
        public static string DataFolder;
        public static SystemLanguage Language = SystemLanguage.English;
        public static string PlayerId = "player1";
        public static string NationalCode = "KR";
        public static bool PhoneGranted = true;  // READ_PHONE_STATE already allowed (else asked when the game requests it)
        public static bool AccountGranted = true;  // GET_ACCOUNTS allowed (else the player refuses it when asked)
        public static bool Paused { get; private set; }  // the app in the background (the Home key)
        public static bool QuitRequested { get; private set; }
        public static int FrameCount { get; private set; }
        public static event Action<string> Logged;

        /// <summary>
        /// Unlike Unity, frame length never depends on real time: scaled time advances by Step
        /// times timeScale and unscaled time by Step on each Frame, so 60 frames make one second.
        /// </summary>
        internal const float Step = 1f / 60f;
        const int MaxDepth = 2;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<Call> invokes = new List<Call>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<MonoBehaviour> sleeping = new List<MonoBehaviour>();
        static readonly List<(double due, Action act)> later = new List<(double, Action)>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static double time, unscaled;
        internal static float timeScale = 1;
        internal static string pendingLoad;
        static bool building;
        static readonly object logLock = new object();

        internal class Call { public MonoBehaviour owner; public string name; public double due; }

        // ---------------- driver API ----------------

        public static void Reset()
        {
            for (int n = 0; n < 5; n++)  // also what the dying objects' OnDisable/OnDestroy made (a manager created on demand)
                foreach (var g in objects.ToArray()) if (!g._dead && g._tr._parent is null) Kill(g);
            objects.Clear(); scripts.Clear(); routines.Clear(); invokes.Clear(); doomed.Clear();
            sleeping.Clear(); later.Clear(); keys.Clear(); pressed.Clear();
            time = unscaled = 0; timeScale = 1; FrameCount = 0; pendingLoad = null;
            QuitRequested = false; Paused = false; building = false;
            PlayerPrefs.Load();
            Social.user = new LocalUser();
            // Unlike Unity, which seeds Random differently each run, every Reset reseeds it with
            // 1, so runs repeat the same random values.
            Random.rng = new System.Random(1);
        }

        public static void Frame()
        {
            FrameCount++;
            keys.Clear(); keys.UnionWith(pressed); pressed.Clear();
            foreach (var l in later.Where(l => l.due <= unscaled).ToArray()) { later.Remove(l); Guard(l.act); }
            for (int n = 0; n < 10; n++)
            {
                var fresh = scripts.Where(b => b._on && !b._started && !b._dead).ToArray();
                if (fresh.Length == 0) break;
                foreach (var b in fresh) if (b._on && !b._started) { b._started = true; Message(b, "Start"); }
            }
            Phase("Update");
            foreach (var i in invokes.Where(i => i.due <= time + 1e-6).ToArray())
            {
                if (!invokes.Remove(i)) continue;
                var m = Method(i.owner.GetType(), i.name, 0);
                if (m is null) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.name + " couldn't be called.");
                else Run(i.owner, m, null);
            }
            foreach (var c in routines.ToArray()) if (!c.done && Ready(c)) Resume(c);
            Phase("LateUpdate");
            foreach (var c in routines.Where(c => c.wait is WaitForEndOfFrame).ToArray()) if (!c.done) Resume(c);
            while (doomed.Count > 0) { var d = doomed.ToArray(); doomed.Clear(); foreach (var o in d) DestroyNow(o); }
            if (pendingLoad != null) { var n = pendingLoad; pendingLoad = null; LoadScene(n); }
            keys.Clear();
            time += Step * timeScale;
            unscaled += Step;
        }

        public static bool RunUntil(Func<bool> condition, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++) { if (condition()) return true; Frame(); }
            return condition();
        }

        public static void RunSeconds(float seconds)
        {
            // Rounds to whole frames: 0.5 s is 30 frames, and 0.01 s, being 0.6 of a step, becomes
            // 1 frame.
            for (int i = (int)Math.Round(seconds / Step); i > 0; i--) Frame();
        }

        public static void LoadScene(string name)
        {
            foreach (var g in objects.ToArray()) if (g._tr._parent is null && !g._asset && !g._keep && !g._dead) Kill(g);
            // While building is set, scripts the loader adds wait in sleeping and get Awake and
            // OnEnable only after the loader returns, so each can find objects made later in the
            // same scene.
            building = true;
            try { if (SceneLoader is null) Debug.LogError("No scene loader for " + name); else SceneLoader(name); }
            catch (Exception e) { Fail(e); }
            finally { building = false; }
            var wake = sleeping.ToArray(); sleeping.Clear();
            foreach (var b in wake) if (!b._dead && b._go.activeInHierarchy) Wake(b);
        }

        public static void PressKey(KeyCode key) => pressed.Add(key);

        public static IEnumerable<GameObject> AllObjects() => objects.Where(g => !g._dead && !g._tr.root._go._asset).ToArray();

        public static GameObject FindByPath(string nameOrPath) => Lookup(nameOrPath, false);

        public static string PathOf(GameObject go) =>
            go is null ? "" : go._tr._parent is null ? go._name : PathOf(go._tr._parent._go) + "/" + go._name;

        // ---------------- objects ----------------

        internal static GameObject Lookup(string p, bool activeOnly)
        {
            if (string.IsNullOrEmpty(p)) return null;
            var segs = p.Trim('/').Split('/');
            GameObject best = null;
            foreach (var g in AllObjects())
            {
                if (g._name != segs[0] || (p[0] == '/' && g._tr._parent is not null)) continue;
                var r = Walk(g._tr, segs, 1);
                if (r is null) continue;
                if (r.activeInHierarchy) return r;
                best ??= r;
            }
            return activeOnly ? null : best;
        }

        static GameObject Walk(Transform t, string[] segs, int i)
        {
            if (i == segs.Length) return t._go;
            GameObject inactive = null;
            foreach (var k in t._kids.ToArray())
            {
                int n = k._go._name.Count(c => c == '/') + 1;  // a name with '/' in it ("Prefab/AttendanceCheckUI") spans segments
                if (!k._dead && i + n <= segs.Length && k._go._name == string.Join("/", segs, i, n))
                {
                    var r = Walk(k, segs, i + n);
                    if (r is not null && r.activeInHierarchy) return r;
                    inactive ??= r;
                }
            }
            return inactive;
        }

        internal static List<GameObject> Tree(GameObject g, bool activeOnly, List<GameObject> acc = null)
        {
            acc ??= new List<GameObject>();
            acc.Add(g);
            foreach (var k in g._tr._kids.ToArray()) if (!activeOnly || k._go._self) Tree(k._go, activeOnly, acc);
            return acc;
        }

        internal static bool CanAdd(Type t) =>
            typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface && !t.ContainsGenericParameters &&
            t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform);

        internal static Component Attach(GameObject g, Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            c._go = g;
            g._comps.Add(c);
            if (c is MonoBehaviour b) scripts.Add(b);
            return c;
        }

        // A newly added script wakes now when its object is active, or with the scene being built.
        internal static void Arrive(MonoBehaviour b)
        {
            if (building) sleeping.Add(b);
            else if (b._go.activeInHierarchy) Wake(b);
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (b._dead || !b._go.activeInHierarchy) return;
            if (building && !b._awake) { if (!sleeping.Contains(b)) sleeping.Add(b); return; }
            if (!b._awake) { b._awake = true; Message(b, "Awake"); }
            if (!b._dead && b.enabled && !b._on && b._go.activeInHierarchy) { b._on = true; Message(b, "OnEnable"); }
        }

        internal static void Sleep(MonoBehaviour b, bool stop)
        {
            if (b._on) { b._on = false; Message(b, "OnDisable"); }
            if (stop) StopRoutines(b, c => true);
        }

        internal static void Activation(GameObject g, bool now)
        {
            foreach (var x in Tree(g, true))
                foreach (var c in x._comps.ToArray())
                    if (c is MonoBehaviour b && !b._dead) { if (now) Wake(b); else Sleep(b, true); }
        }

        internal static GameObject NewChild(GameObject parent, string name)
        {
            var g = new GameObject(name) { _ph = true, _depth = parent._depth + 1 };
            g._tr._Link(parent._tr);
            return g;
        }

        // ---------------- inspector data ----------------

        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        // Fields Unity would serialize: public or [SerializeField], not static/readonly/[NonSerialized].
        static FieldInfo[] Serialized(Type t)
        {
            if (fieldCache.TryGetValue(t, out var r)) return r;
            var l = new List<FieldInfo>();
            for (var k = t; k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component); k = k.BaseType)
                foreach (var f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))) l.Add(f);
            return fieldCache[t] = l.ToArray();
        }

        internal static void Fill(Component c)
        {
            // Unlike Unity, which leaves an unassigned object reference null, a null serialized
            // field of an Object type gets a placeholder here: a new child for GameObject,
            // Transform and component types, or a blank asset otherwise, made only on objects
            // whose depth is below MaxDepth so placeholder chains stop.
            foreach (var f in Serialized(c.GetType()))
            {
                if (f.GetValue(c) != null) continue;
                var ft = f.FieldType;
                object v = null;
                if (ft == typeof(string)) v = "";
                else if (ft.IsArray && ft.GetArrayRank() == 1) v = Array.CreateInstance(ft.GetElementType(), 0);
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) v = Activator.CreateInstance(ft);
                else if (typeof(Object).IsAssignableFrom(ft) && c._go._depth < MaxDepth) v = Placeholder(c._go, f.Name, ft);
                if (v != null) f.SetValue(c, v);
            }
        }

        static Object Placeholder(GameObject owner, string name, Type t)
        {
            if (t == typeof(GameObject)) return NewChild(owner, name);
            if (t == typeof(Transform)) return NewChild(owner, name)._tr;
            if (typeof(Component).IsAssignableFrom(t)) return CanAdd(t) ? NewChild(owner, name).AddComponent(t) : null;
            return Blank(t, name);
        }

        // Blank asset: a placeholder prefab (not in the scene) for GameObject/component types, else a plain object.
        internal static Object Blank(Type t, string name)
        {
            if (t == typeof(GameObject) || t == typeof(Object) || typeof(Component).IsAssignableFrom(t))
            {
                var g = new GameObject(name) { _asset = true, _ph = true };
                if (t == typeof(GameObject) || t == typeof(Object)) return g;
                return CanAdd(t) ? g.AddComponent(t) : null;
            }
            if (t.IsAbstract || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) is null) return null;
            var o = (Object)Activator.CreateInstance(t, true);
            o._name = name;
            return o;
        }

        // Resources prefabs whose components are scene data the project doesn't hold: the Player's table makes them on a
        // blank placeholder prefab (path -> maker); the other paths stay blank.
        public static Dictionary<string, Action<GameObject>> Prefabs = new Dictionary<string, Action<GameObject>>();

        internal static Object Prefab(string path, Type t, string name)
        {
            if (!Prefabs.TryGetValue(path ?? "", out var make) || !(t == typeof(GameObject) || t == typeof(Object) || typeof(Component).IsAssignableFrom(t))) return null;
            var g = new GameObject(name) { _asset = true, _ph = true };
            make(g);
            return t == typeof(GameObject) || t == typeof(Object) ? g : g.GetComponents<Component>().FirstOrDefault(t.IsInstanceOfType) ?? g.AddComponent(t);
        }

        internal static void PurgeAssets()
        {
            objects.RemoveAll(g => g._tr.root._go._asset);
            scripts.RemoveAll(b => b._go._tr.root._go._asset);
        }

        // ---------------- Instantiate ----------------

        internal static Object Clone(Object original, Vector3? pos = null)
        {
            if (Object.Dead(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var src = original as GameObject ?? (original as Component)?._go;
            if (src is null) return original._Copy();
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component from, Component to)>();
            var root = CopyTree(src, map, pairs);
            if (pos.HasValue) root._tr._pos = pos.Value;
            foreach (var (from, to) in pairs)
            {
                foreach (var f in Serialized(from.GetType())) if (Copyable(f.FieldType)) f.SetValue(to, Remap(f.GetValue(from), map));
                if (from is Behaviour fb) ((Behaviour)to).enabled = fb.enabled;
            }
            foreach (var (_, to) in pairs) Fill(to);
            foreach (var (_, to) in pairs) if (to is MonoBehaviour b) Arrive(b);
            return map[original];
        }

        static GameObject CopyTree(GameObject s, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var g = new GameObject(s._name) { _self = s._self, _ph = s._ph, _depth = s._depth };
            map[s] = g; map[s._tr] = g._tr;
            g._tr._pos = s._tr._pos; g._tr.localScale = s._tr.localScale; g._tr.localRotation = s._tr.localRotation;
            foreach (var c in s._comps.ToArray())
                if (!c._dead && c is not Transform) { var n = Attach(g, c.GetType()); map[c] = n; pairs.Add((c, n)); }
            foreach (var k in s._tr._kids.ToArray()) if (!k._dead) CopyTree(k._go, map, pairs)._tr._Link(g._tr);
            return g;
        }

        // Values Unity's serializer copies: plain data, strings, object references, arrays, lists, [Serializable] game types.
        static bool Copyable(Type t) => t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsArray ||
            t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ||
            t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System");

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            if (v is Array a)
            {
                var n = (Array)a.Clone();
                for (int i = 0; i < n.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
                return n;
            }
            if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var n = (IList)Activator.CreateInstance(v.GetType());
                foreach (var x in l) n.Add(Remap(x, map));
                return n;
            }
            if (v != null && !v.GetType().IsValueType && v is not string && Copyable(v.GetType()))  // a [Serializable] class: a copy of its fields
            {
                var n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(v.GetType());
                foreach (var f in Serialized(v.GetType())) if (Copyable(f.FieldType)) f.SetValue(n, Remap(f.GetValue(v), map));
                return n;
            }
            return v;
        }

        // ---------------- Destroy ----------------

        internal static void QueueDestroy(Object o)
        {
            if (!Object.Dead(o) && !doomed.Contains(o)) doomed.Add(o);
        }

        static void DestroyNow(Object o)
        {
            if (Object.Dead(o)) return;
            if (o is GameObject g) Kill(g);
            else if (o is Transform) Debug.LogError("Can't destroy Transform component of '" + o.name + "'.");
            else if (o is Component c) { KillComponent(c); Drop(c._go._comps, c); }
            else o._dead = true;
        }

        static void Kill(GameObject g)
        {
            var all = Tree(g, false);
            if (g.activeInHierarchy) Activation(g, false);
            foreach (var x in all) foreach (var c in x._comps.ToArray()) KillComponent(c);
            if (g._tr._parent is not null) Drop(g._tr._parent._kids, g._tr);
            foreach (var x in all) { Drop(objects, x); x._dead = true; }
        }

        static void KillComponent(Component c)
        {
            if (c._dead) return;
            if (c is MonoBehaviour b)
            {
                Sleep(b, true);
                if (b._awake) Message(b, "OnDestroy");
                Drop(scripts, b);
                Drop(sleeping, b);
                invokes.RemoveAll(i => i.owner == (object)b);
            }
            c._dead = true;
        }

        // ---------------- coroutines ----------------

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e)
        {
            if (e is null) { Debug.LogError("StartCoroutine: routine is null"); return null; }
            if (owner._go is not null && !owner._go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, root = e };
            c.stack.Push(e);
            routines.Add(c);
            Resume(c);
            return c;
        }

        internal static void StopRoutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var c in routines.Where(c => c.owner == (object)owner && which(c)).ToArray()) { c.done = true; routines.Remove(c); }
        }

        /// <summary>
        /// A WaitForSeconds resumes at the first later frame whose scaled time has reached the
        /// target, with 1e-6 slack for float steps; for example 0.1 s yielded at time 0 waits for
        /// time 0.1, which six steps of 1/60 reach.
        /// </summary>
        static bool Ready(Coroutine c) => c.wait switch
        {
            WaitForEndOfFrame _ => false,
            WaitForSeconds _ => time >= c.until - 1e-6 && c.frame < FrameCount,
            Coroutine w => w.done,
            _ => c.frame < FrameCount,
        };

        static void Resume(Coroutine c)
        {
            while (!c.done)
            {
                var e = c.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Fail(ex); c.stack.Clear(); c.stack.Push(e); more = false; }
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count > 0) continue;
                    c.done = true;
                    routines.Remove(c);
                    foreach (var p in routines.Where(x => x.wait == c).ToArray()) if (!p.done) Resume(p);
                    return;
                }
                var y = e.Current;
                if (y is IEnumerator n) { c.stack.Push(n); continue; }
                c.wait = y;
                c.frame = FrameCount;
                if (y is WaitForSeconds w) c.until = time + w.seconds;
                return;
            }
        }

        // ---------------- messages ----------------

        static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();

        // Most derived method of that name with that many parameters (any visibility), as Unity finds messages.
        internal static MethodInfo Method(Type t, string name, int args)
        {
            var key = (t, name, args);
            if (methodCache.TryGetValue(key, out var r)) return r;
            for (var k = t; r is null && k != null && k != typeof(MonoBehaviour); k = k.BaseType)
                r = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == args);
            return methodCache[key] = r;
        }

        static void Message(MonoBehaviour b, string name)
        {
            var m = Method(b.GetType(), name, 0);
            if (m is not null) Run(b, m, null);
        }

        static void Phase(string name)
        {
            foreach (var b in scripts.ToArray())
                if (b._on && b._started && !b._dead && Method(b.GetType(), name, 0) is MethodInfo m) Run(b, m, null);
        }

        static void Run(MonoBehaviour b, MethodInfo m, object[] args)
        {
            try
            {
                var r = m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
                // Unlike Unity, which lets only some messages such as Start run as coroutines, any
                // message, Invoke target or SendMessage handler here that returns an IEnumerator
                // is started as a coroutine.
                if (r is IEnumerator e && !b._dead) StartRoutine(b, e);
            }
            catch (Exception e) { Fail(e); }
        }

        internal static void Send(GameObject go, string name, object value, SendMessageOptions opt)
        {
            bool got = false;
            if (go.activeInHierarchy)
                foreach (var c in go._comps.ToArray())
                {
                    if (c is not MonoBehaviour b || b._dead) continue;
                    var t = b.GetType();
                    var m1 = Method(t, name, 1);
                    if (m1 is not null && value is not null && !m1.GetParameters()[0].ParameterType.IsInstanceOfType(value)) m1 = null;
                    var m0 = Method(t, name, 0);
                    if (m1 is not null && (value is not null || m0 is null))
                    {
                        var pt = m1.GetParameters()[0].ParameterType;
                        Run(b, m1, new[] { value ?? (pt.IsValueType ? Activator.CreateInstance(pt) : null) });
                    }
                    else if (m0 is not null) Run(b, m0, null);
                    else continue;
                    got = true;
                }
            if (!got && opt == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        // ---------------- misc ----------------

        public static void Later(double delay, Action act) => later.Add((unscaled + delay, act));

        // The app going to the background (the Home key) or coming back: OnApplicationPause on every script, as the engine does.
        public static void Pause(bool paused)
        {
            Paused = paused;
            Raise("OnApplicationPause", paused);
        }

        internal static void Quit()
        {
            Raise("OnApplicationQuit");
            QuitRequested = true;
        }

        // An application message to every awake script that has it.
        static void Raise(string name, params object[] args)
        {
            foreach (var b in scripts.ToArray())
                if (b._awake && !b._dead && Method(b.GetType(), name, args.Length) is MethodInfo m) Run(b, m, args);
        }

        internal static Camera MainCamera()
        {
            foreach (var g in AllObjects())
                if (g.activeInHierarchy)
                    foreach (var c in g._comps) if (c is Camera cam && !c._dead && cam.enabled) return cam;
            return null;
        }

        static void Drop<T>(List<T> l, T x) where T : class => l.RemoveAll(y => ReferenceEquals(y, x));

        static void Guard(Action a) { try { a(); } catch (Exception e) { Fail(e); } }

        /// <summary>
        /// Exceptions are logged as errors and play goes on; the stack trace is cut at the first
        /// line mentioning System.Reflection or InvokeStub_, leaving out the reflection frames of
        /// the call.
        /// </summary>
        internal static void Fail(Exception e) => Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + string.Join("\n",
            (e.StackTrace ?? "").Split('\n').TakeWhile(l => !l.Contains("System.Reflection.") && !l.Contains("InvokeStub_"))));

        internal static void Emit(string line)
        {
            lock (logLock) Console.Out.WriteLine(line);
            Logged?.Invoke(line);
        }
    }
}
