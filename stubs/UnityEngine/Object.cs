// Stands in for the Unity engine: objects, components, the scene tree and the lifecycle calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Destroy tears objects down at once, removing components and calling OnDisable and OnDestroy
    /// immediately, whereas Unity defers Destroy to the end of the frame and only DestroyImmediate
    /// acts at once.
    /// </summary>
    public class Object
    {
        string m_name;
        internal bool destroyed;

        public string name
        {
            get { return this is Component c ? c.gameObject.name : m_name; }
            set { if (this is Component c) c.gameObject.name = value; else m_name = value; }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object ob ? this == ob : o == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Component c && !(c is Transform))
            {
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour mb) mb.Teardown();
                c.destroyed = true;
            }
            else if (!(obj is Component)) obj.destroyed = true;
        }
        public static void DestroyImmediate(Object obj) { Destroy(obj); }
        public static void DontDestroyOnLoad(Object target) { }

        public static Object FindObjectOfType(Type type)
        {
            foreach (var go in GameObject.all.ToArray())
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public static Object[] FindObjectsOfType(Type type)
        {
            var list = new List<Object>();
            foreach (var go in GameObject.all.ToArray())
                if (go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (!c.destroyed && type.IsInstanceOfType(c)) list.Add(c);
            return list.ToArray();
        }

        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;
        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject.transform; } }
        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        internal bool m_enabled = true;
        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
                {
                    if (value) mb.CallEnable(); else mb.CallDisable();
                }
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool m_active = true;
        internal bool isAsset;
        readonly Transform m_transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            components.Add(m_transform);
            all.Add(this);
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_active; } }
        public bool activeInHierarchy
        {
            get
            {
                for (var t = m_transform; t != null; t = t.m_parent)
                {
                    if (!t.m_gameObject.m_active || t.m_gameObject.destroyed) return false;
                    if (t.m_parent == null && t.m_gameObject.isAsset) return false;
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (m_active == value) return;
            bool was = activeInHierarchy;
            m_active = value;
            Changed(was);
        }

        internal void Changed(bool was)
        {
            bool now = activeInHierarchy;
            if (!was && now) Activate();
            else if (was && !now) Deactivate();
        }

        void Activate()
        {
            foreach (var c in components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed || !activeInHierarchy) continue;
                mb.CallAwake();
                if (mb.m_enabled && activeInHierarchy) mb.CallEnable();
            }
            foreach (var t in m_transform.children.ToArray())
                if (t.m_gameObject.m_active && activeInHierarchy) t.m_gameObject.Activate();
        }

        void Deactivate()
        {
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb)
                {
                    mb.StopAllCoroutines();
                    mb.CallDisable();
                }
            foreach (var t in m_transform.children.ToArray())
                if (t.m_gameObject.m_active) t.m_gameObject.Deactivate();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb)
            {
                MonoBehaviour.all.Add(mb);
                if (activeInHierarchy)
                {
                    mb.CallAwake();
                    if (mb.m_enabled && activeInHierarchy) mb.CallEnable();
                }
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (!c.destroyed && c is T t) return t;
            return default(T);
        }
        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (var c in components)
                if (!c.destroyed && c is T t) list.Add(t);
            return list.ToArray();
        }

        /// <summary>
        /// Names containing '/' are not read as hierarchy paths here, as they are by Unity's
        /// GameObject.Find.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (var go in all.ToArray())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }

        /// <summary>
        /// A message that no component handles is silently ignored here, whereas Unity's
        /// SendMessage logs an error by default when no receiver has the method.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) Life.CallByName(mb, methodName, value);
        }

        internal void DestroyTree()
        {
            var p = m_transform.m_parent;
            if (p != null) p.children.Remove(m_transform);
            Teardown();
        }

        void Teardown()
        {
            foreach (var t in m_transform.children.ToArray()) t.m_gameObject.Teardown();
            foreach (var c in components.ToArray())
            {
                if (c is MonoBehaviour mb) mb.Teardown();
                c.destroyed = true;
            }
            destroyed = true;
            all.Remove(this);
        }
    }

    public class Transform : Component
    {
        internal Transform m_parent;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 m_pos, m_scale = Vector3.one, m_euler;

        public Vector3 localPosition { get { return m_pos; } set { m_pos = value; } }
        public Vector3 localScale { get { return m_scale; } set { m_scale = value; } }
        public Vector3 localEulerAngles { get { return m_euler; } set { m_euler = value; } }
        public Vector3 lossyScale
        {
            get { return m_parent == null ? m_scale : Vector3.Scale(m_parent.lossyScale, m_scale); }
        }
        public Vector3 position
        {
            // Position and lossy scale ignore rotation, so a rotated parent does not turn its
            // children's offsets here as it does in Unity.
            get { return m_parent == null ? m_pos : m_parent.position + Vector3.Scale(m_parent.lossyScale, m_pos); }
            set
            {
                if (m_parent == null) { m_pos = value; return; }
                Vector3 d = value - m_parent.position, s = m_parent.lossyScale;
                m_pos = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
            }
        }

        // Keeps localPosition (like SetParent(p, false)).
        public Transform parent { get { return m_parent; } set { SetParent(value); } }
        public void SetParent(Transform p)
        {
            bool was = gameObject.activeInHierarchy;
            if (m_parent != null) m_parent.children.Remove(this);
            m_parent = p;
            if (p != null) p.children.Add(this);
            gameObject.Changed(was);
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Transform Find(string path)
        {
            Transform cur = this;
            foreach (var part in path.Split('/'))
            {
                Transform next = null;
                foreach (var c in cur.children)
                    if (c.gameObject.name == part) { next = c; break; }
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
