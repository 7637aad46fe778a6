// Stand-in for the Unity engine: Object (fake null), GameObject, Component and the Transform tree.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool _dead;
        internal string _name = "";

        public string name
        {
            get { return this is Component c && c._go is not null ? c._go._name : _name; }
            set { if (this is Component c && c._go is not null) c._go._name = value ?? ""; else _name = value ?? ""; }
        }

        internal static bool Dead(Object o) => o is null || o._dead;
        public static implicit operator bool(Object exists) => !Dead(exists);
        public static bool operator ==(Object x, Object y) => Dead(x) || Dead(y) ? Dead(x) && Dead(y) : ReferenceEquals(x, y);
        public static bool operator !=(Object x, Object y) => !(x == y);
        public override bool Equals(object other) => other is Object o ? this == o : other is null && _dead;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name + " (" + GetType().FullName + ")";
        internal Object _Copy() { var o = (Object)MemberwiseClone(); o._dead = false; return o; }

        public static void Destroy(Object obj) => Engine.QueueDestroy(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            var g = target as GameObject ?? (target as Component)?._go;
            if (g is not null) g._tr.root._go._keep = true;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var o = Engine.Clone(original, position);
            var t = (o as GameObject)?._tr ?? (o as Component)?.transform;
            if (t is not null) t.localRotation = rotation;
            return o;
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original);

        public static Object FindObjectOfType(Type type)
        {
            foreach (var g in Engine.objects.ToArray())
                if (g.activeInHierarchy)
                    foreach (var c in g._comps)
                        if (!c._dead && type.IsInstanceOfType(c)) return c;
            return null;
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> _comps = new List<Component>();
        internal readonly Transform _tr;
        internal bool _self = true, _asset, _keep, _ph; // active self, prefab asset, DontDestroyOnLoad root, placeholder
        internal int _depth;                            // placeholder nesting depth

        public GameObject(string name)
        {
            _name = name ?? "";
            _tr = new Transform { _go = this };
            _comps.Add(_tr);
            Engine.objects.Add(this);
        }

        public Transform transform => _tr;
        public GameObject gameObject => this;
        public bool activeSelf => _self;
        public bool activeInHierarchy => !_dead && _self && (_tr._parent is null ? !_asset : _tr._parent._go.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (_self == value) return;
            bool was = activeInHierarchy;
            _self = value;
            if (was != activeInHierarchy) Engine.Activation(this, !was);
        }

        public T GetComponent<T>()
        {
            foreach (var c in _comps) if (!c._dead && c is T t) return t;
            // When the object is a placeholder and the type is allowed, a missing component is
            // added and returned here, unlike Unity, which returns null for a component that is
            // not attached.
            if (_ph && !_dead && Engine.CanAdd(typeof(T))) return (T)(object)AddComponent(typeof(T));
            return default;
        }

        public T[] GetComponents<T>()
        {
            var r = new List<T>();
            foreach (var c in _comps) if (!c._dead && c is T t) r.Add(t);
            return r.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            var a = GetComponentsInChildren<T>();
            if (a.Length > 0) return a[0];
            // On a placeholder, finding nothing in the children falls back to GetComponent, which
            // can add the component, where Unity would return null.
            return _ph ? GetComponent<T>() : default;
        }

        public T[] GetComponentsInChildren<T>()
        {
            var r = new List<T>();
            foreach (var g in Engine.Tree(this, false))
                if (g.activeInHierarchy)
                    foreach (var c in g._comps) if (!c._dead && c is T t) r.Add(t);
            return r.ToArray();
        }

        /// <summary>
        /// Unity's GameObject.GetComponentInParent is public; here it is internal and reached
        /// through Component.GetComponentInParent.
        /// </summary>
        internal T GetComponentInParent<T>()
        {
            for (var t = _tr; t is not null; t = t._parent)
                if (t._go.activeInHierarchy)
                    foreach (var c in t._go._comps) if (!c._dead && c is T r) return r;
            return default;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            if (!Engine.CanAdd(componentType)) { Debug.LogError("AddComponent: cannot add " + componentType); return null; }
            var c = Engine.Attach(this, componentType);
            Engine.Fill(c);
            if (c is MonoBehaviour b) Engine.Arrive(b);
            return c;
        }

        public static GameObject Find(string name) => Engine.Lookup(name, true);

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => Engine.Send(this, methodName, value, options);
        public void SendMessage(string methodName, SendMessageOptions options) => Engine.Send(this, methodName, null, options);
    }

    public class Component : Object
    {
        internal GameObject _go;

        public GameObject gameObject => _go;
        public Transform transform => _go?._tr;
        public T GetComponent<T>() => _go is null ? default : _go.GetComponent<T>();
        public T GetComponentInChildren<T>() => _go is null ? default : _go.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => _go is null ? new T[0] : _go.GetComponentsInChildren<T>();
        public T[] GetComponents<T>() => _go is null ? new T[0] : _go.GetComponents<T>();
        public T GetComponentInParent<T>() => _go is null ? default : _go.GetComponentInParent<T>();
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => _go?.SendMessage(methodName, value, options);
    }

    // Translation-only hierarchy: world position = parent's world position + local position.
    public class Transform : Component
    {
        internal Transform _parent;
        internal readonly List<Transform> _kids = new List<Transform>();
        internal Vector3 _pos;
        internal Transform() { }

        public Vector3 localPosition { get => _pos; set => _pos = value; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        /// <summary>
        /// Unlike Unity, parent rotation and scale play no part in the world position here;
        /// localRotation and localScale are only stored.
        /// </summary>
        public Vector3 position
        {
            get => _parent is null ? _pos : Vector3.Add(_parent.position, _pos, 1);
            set => _pos = _parent is null ? value : Vector3.Add(value, _parent.position, -1);
        }

        /// <summary>
        /// Unity's Transform.root is public; this stub makes it internal.
        /// </summary>
        internal Transform root => _parent is null ? this : _parent.root;

        public Transform parent
        {
            get => _parent;
            set
            {
                if (ReferenceEquals(value, _parent)) return;
                if (value is not null && value.IsChildOf(this)) { Debug.LogError("Cannot make " + name + " a child of itself"); return; }
                var world = position;
                bool was = _go.activeInHierarchy;
                _parent?._kids.RemoveAll(x => ReferenceEquals(x, this));
                _parent = value;
                value?._kids.Add(this);
                position = world;
                if (was != _go.activeInHierarchy) Engine.Activation(_go, !was);
            }
        }

        internal void _Link(Transform p) { _parent = p; p._kids.Add(this); }

        public bool IsChildOf(Transform parent)
        {
            for (var t = this; t is not null; t = t._parent) if (ReferenceEquals(t, parent)) return true;
            return false;
        }

        public Transform FindChild(string n) => Find(n);

        // Searches direct children along a "A/B" path; on a placeholder, missing children are made.
        public Transform Find(string n)
        {
            var t = this;
            foreach (var seg in (n ?? "").Split('/'))
            {
                if (seg.Length == 0) continue;
                var k = t._kids.Find(x => !x._dead && x._go._name == seg);
                if (k is null)
                {
                    if (!t._go._ph || t._dead) return null;
                    // Unity's Transform.Find returns null for a missing child whatever the object
                    // is, so this creation has no Unity counterpart.
                    k = Engine.NewChild(t._go, seg)._tr;
                }
                t = k;
            }
            return t;
        }
    }
}
