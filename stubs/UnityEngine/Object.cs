// Stand-in for the Unity engine (UnityEngine): objects, components, the Transform hierarchy and
// the messages the engine sends. Nothing is rendered; a host drives the frames (see Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_nextId = 1;
        internal readonly int id = s_nextId++;
        internal bool destroyed;
        string _name = string.Empty;
        public virtual string name { get { return _name; } set { _name = value; } }

        public override string ToString() { return name + " (" + GetType().Name + ")"; }
        public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && destroyed); }
        public override int GetHashCode() { return id; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a)) return IsNull(b);
            return !IsNull(b) && ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Engine.ScheduleDestroy(obj, t); }
        internal virtual void DestroyNow() { destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // The root of the target is marked here, so it is kept across loads. Unity applies
            // DontDestroyOnLoad only to root GameObjects and warns when it is given a child.
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Clone(original, position, rotation, null); }

        static Object Clone(Object original, Vector3? pos, Quaternion? rot, Transform parent)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = GameObject.CloneTree(src, parent);
            if (pos.HasValue) copy.transform.position = pos.Value;
            if (rot.HasValue) copy.transform.rotation = rot.Value;
            copy.ActivateClone();
            if (original is GameObject) return copy;
            return copy.GetComponent(original.GetType());
        }

        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var list = new List<Object>();
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) list.Add(go);
                foreach (Component c in go.components) if (!c.destroyed && type.IsInstanceOfType(c)) list.Add(c);
            }
            return list.ToArray();
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        bool _activeSelf = true;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }

        public GameObject(string name) : this(name, true) { }
        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (Type t in components) AddComponent(t);
        }
        GameObject(string name, bool register)
        {
            this.name = name;
            transform = new Transform();
            transform.Attach(this);
            components.Add(transform);
            all.Add(this);
        }

        public bool activeSelf { get { return _activeSelf; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (_activeSelf == value) return;
            bool was = activeInHierarchy;
            _activeSelf = value;
            bool now = activeInHierarchy;
            if (!was && now) OnHierarchyActivated();
            else if (was && !now) OnHierarchyDeactivated();
        }
        [Obsolete] public void SetActiveRecursively(bool state)
        {
            foreach (Transform t in transform.children.ToArray()) t.gameObject.SetActiveRecursively(state);
            SetActive(state);
        }

        internal void OnHierarchyActivated()
        {
            foreach (Component c in components.ToArray())
                if (c is Behaviour b) b.Activated();
            foreach (Transform t in transform.children.ToArray())
                if (t.gameObject._activeSelf) t.gameObject.OnHierarchyActivated();
        }
        internal void OnHierarchyDeactivated()
        {
            foreach (Component c in components.ToArray())
                if (c is Behaviour b) b.Deactivated();
            foreach (Transform t in transform.children.ToArray())
                if (t.gameObject._activeSelf) t.gameObject.OnHierarchyDeactivated();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.Attach(this);
            components.Add(c);
            if (c is Collider col) Physics.Register(col);
            if (c is Behaviour b && activeInHierarchy) b.Activated();
            return c;
        }

        internal static GameObject CloneTree(GameObject src, Transform parent)
        {
            var copy = new GameObject(src.name + "(Clone)", true);
            if (parent == null) copy.name = src.name + "(Clone)"; else copy.name = src.name + "(Clone)";
            copy.tag = src.tag; copy.layer = src.layer;
            copy._activeSelf = false;
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = src.transform.localPosition;
            copy.transform.localRotation = src.transform.localRotation;
            copy.transform.localScale = src.transform.localScale;
            var map = new Dictionary<object, object> { { src, copy }, { src.transform, copy.transform } };
            CopyInto(src, copy, map);
            foreach (Component c in copy.components) c.RemapReferences(map);
            copy.pendingActive = src._activeSelf;
            return copy;
        }
        internal bool pendingActive;
        static void CopyInto(GameObject src, GameObject copy, Dictionary<object, object> map)
        {
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component cc = c.CloneFor(copy);
                map[c] = cc;
            }
            foreach (Transform child in src.transform.children)
            {
                var cg = new GameObject(child.gameObject.name, true);
                cg.tag = child.gameObject.tag; cg.layer = child.gameObject.layer;
                cg._activeSelf = child.gameObject._activeSelf;
                cg.transform.SetParent(copy.transform, false);
                cg.transform.localPosition = child.localPosition;
                cg.transform.localRotation = child.localRotation;
                cg.transform.localScale = child.localScale;
                map[child.gameObject] = cg; map[child] = cg.transform;
                CopyInto(child.gameObject, cg, map);
            }
        }
        internal void ActivateClone()
        {
            foreach (GameObject g in transform.GetComponentsInChildren<Transform>(true).Select(t => t.gameObject))
                foreach (Component c in g.components) c.RemapDone();
            if (pendingActive) { _activeSelf = false; SetActive(true); }
        }

        public Component GetComponent(Type type) { return components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c)); }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponentInChildren(Type type) { return GetComponentsInChildren(type, false).FirstOrDefault(); }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var list = new List<Component>();
            Collect(this, type, includeInactive, list);
            return list.ToArray();
        }
        static void Collect(GameObject go, Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            list.AddRange(go.components.Where(c => !c.destroyed && type.IsInstanceOfType(c)));
            foreach (Transform t in go.transform.children) Collect(t.gameObject, type, includeInactive, list);
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.Trim('/').Split('/');
                foreach (GameObject r in all.Where(g => g.activeInHierarchy && g.transform.parent == null && g.name == parts[0]))
                {
                    Transform t = r.transform.Find(string.Join("/", parts.Skip(1)));
                    if (parts.Length == 1) return r;
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return all.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool found = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour mb && !c.destroyed) found |= Messages.Invoke(mb, methodName, value);
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform t in transform.children.ToArray()) t.gameObject.DestroyNow();
            if (activeInHierarchy)
                foreach (Component c in components.ToArray()) if (c is Behaviour b) b.Deactivated();
            foreach (Component c in components.ToArray()) c.DestroyComponent();
            transform.SetParent(null, false);
            destroyed = true;
            all.Remove(this);
        }
    }

    public class Component : Object
    {
        GameObject _go;
        public GameObject gameObject { get { return _go; } }
        public Transform transform { get { return _go == null ? null : _go.transform; } }
        /// <summary>
        /// Component.tag can only be set in this stub. In Unity it can also be read.
        /// </summary>
        public string tag { set { _go.tag = value; } }
        public override string name { get { return _go == null ? base.name : _go.name; } set { if (_go != null) _go.name = value; else base.name = value; } }
        internal virtual void Attach(GameObject go) { _go = go; }

        public Component GetComponent(Type type) { return _go.GetComponent(type); }
        public T GetComponent<T>() { return _go.GetComponent<T>(); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return _go.GetComponentsInChildren(type, includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return _go.GetComponentsInChildren<T>(includeInactive); }

        internal override void DestroyNow()
        {
            // Destroying a Transform is ignored without any message here. Unity refuses it too,
            // but logs an error.
            if (destroyed || this is Transform) return;
            if (this is Behaviour b && _go.activeInHierarchy) b.Deactivated();
            DestroyComponent();
            _go.components.Remove(this);
        }
        internal virtual void DestroyComponent()
        {
            // OnDestroy is sent here even to a behaviour that never woke. Unity sends it only to
            // objects that were active at some point.
            if (this is MonoBehaviour mb) Messages.Invoke(mb, "OnDestroy", null);
            if (this is Collider col) Physics.Unregister(col);
            destroyed = true;
        }

        // Instantiate: a shallow copy of every field; references into the copied tree are pointed at the copies.
        internal Component CloneFor(GameObject target)
        {
            // Unity copies only serialized fields and leaves the others at their initial values.
            // Here private and non-serialized fields also carry the original's values. A List
            // field ends up shared by the original and the clone, since only arrays get fresh
            // copies in RemapReferences.
            var c = (Component)MemberwiseClone();
            c.ResetClone();
            c._go = target;
            target.components.Add(c);
            if (c is Collider col) Physics.Register(col);
            return c;
        }
        internal virtual void ResetClone() { }
        internal void RemapReferences(Dictionary<object, object> map)
        {
            for (Type t = GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.FieldType.IsValueType || f.FieldType == typeof(string)) continue;
                    object v = f.GetValue(this);
                    if (v != null && map.TryGetValue(v, out object nv)) f.SetValue(this, nv);
                    else if (v is Array a && !f.IsInitOnly)
                    {
                        var na = (Array)a.Clone();
                        for (int i = 0; i < na.Length; i++) { object e = na.GetValue(i); if (e != null && map.TryGetValue(e, out object ne)) na.SetValue(ne, i); }
                        f.SetValue(this, na);
                    }
                }
        }
        internal virtual void RemapDone() { }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        internal bool awoken, started, onEnableCalled;
        public bool enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (gameObject != null && gameObject.activeInHierarchy && awoken)
                {
                    if (value) Enabled(); else Disabled();
                }
            }
        }
        internal override void ResetClone() { awoken = started = onEnableCalled = false; }
        internal void Activated()
        {
            if (!awoken) { awoken = true; if (this is MonoBehaviour mb) Messages.Invoke(mb, "Awake", null); }
            if (_enabled && !destroyed) Enabled();
        }
        internal void Deactivated() { if (_enabled && awoken) Disabled(); }
        void Enabled()
        {
            if (onEnableCalled) return;
            onEnableCalled = true;
            if (this is MonoBehaviour mb) Messages.Invoke(mb, "OnEnable", null);
        }
        void Disabled()
        {
            if (!onEnableCalled) return;
            onEnableCalled = false;
            if (this is MonoBehaviour mb)
            {
                Messages.Invoke(mb, "OnDisable", null);
                mb.StopOnDisable();
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal override void ResetClone() { base.ResetClone(); Engine.ResetListsOf(this); }

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            coroutines.Add(co);
            co.Step();
            return co;
        }
        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
        public void StopAllCoroutines() { foreach (Coroutine c in coroutines) c.done = true; }
        internal void StopOnDisable() { if (!gameObject.activeInHierarchy) StopAllCoroutines(); }
    }

    // Finds and calls the engine's messages (Awake, Update, OnTriggerEnter, SendMessage targets) by name, private ones too.
    internal static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static MethodInfo[] Candidates(Type type, string name)
        {
            if (cache.TryGetValue((type, name), out MethodInfo[] found)) return found;
            var list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                list.AddRange(t.GetMethods(All | BindingFlags.DeclaredOnly).Where(m => m.Name == name && m.GetParameters().Length <= 1
                    && !list.Any(o => o.GetBaseDefinition() == m.GetBaseDefinition())));
            return cache[(type, name)] = list.ToArray();
        }
        internal static MethodInfo Find(Type type, string name, object value)
        {
            MethodInfo[] ms = Candidates(type, name);
            return ms.FirstOrDefault(m => m.GetParameters().Length == 1 && (value == null ? !m.GetParameters()[0].ParameterType.IsValueType : m.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
                ?? ms.FirstOrDefault(m => m.GetParameters().Length == 0)
                ?? ms.FirstOrDefault(m => m.GetParameters().Length == 1 && value != null && value is IConvertible && m.GetParameters()[0].ParameterType.IsPrimitive);
        }
        public static bool Invoke(MonoBehaviour target, string name, object value)
        {
            MethodInfo m = Find(target.GetType(), name, value);
            if (m == null) return false;
            object[] args = null;
            if (m.GetParameters().Length == 1)
            {
                Type pt = m.GetParameters()[0].ParameterType;
                args = new[] { value == null || pt.IsInstanceOfType(value) ? value : Convert.ChangeType(value, pt) };
            }
            object result;
            try { result = m.Invoke(target, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            if (result is IEnumerator routine) target.StartCoroutine(routine);
            return true;
        }
    }
}
