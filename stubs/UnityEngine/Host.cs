// Stands in for the Unity engine: the host's side of the player loop (frames, input, folders, reset), Instantiate-style cloning, and NGUITools.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// Clone does the work of Unity's Instantiate but copies every instance field declared below
    /// MonoBehaviour, including private and unserialized ones, where Unity copies only serialized
    /// fields.
    /// </summary>
    public static class EngineHost
    {
        public static string DataPath
        {
            get { return Application.persistentDataPath; }
            set { Application.persistentDataPath = value; }
        }

        public static string ResourcesRoot
        {
            get { return Resources.root; }
            set { Resources.root = value; }
        }

        public static void Tick(float deltaTime) { Life.Frame(deltaTime); }

        // One finger down (or moved) at a screen position; Physics.RaycastAll hits the colliders on `under`.
        public static void SetTouch(Vector2 position, params GameObject[] under)
        {
            Input.touching = true;
            Input.touchPos = position;
            Input.targets = under ?? new GameObject[0];
        }

        // Finger lifted: touchCount becomes 0; the last position and objects stay for the release raycast.
        public static void ReleaseTouch()
        {
            if (Input.touching) Input.released = true;
            Input.touching = false;
        }

        // Makes `prefab` an asset (out of the scene, no lifecycle) returned by Resources.Load(path).
        public static void RegisterPrefab(string path, GameObject prefab)
        {
            prefab.transform.SetParent(null);
            bool was = prefab.activeInHierarchy;
            prefab.isAsset = true;
            prefab.Changed(was);
            Resources.prefabs[path] = prefab;
        }

        // Set by Application.Quit; the host ends its loop.
        public static bool QuitRequested { get; internal set; }

        public static int PendingRequests { get { return Web.pending; } }

        // Blocks until every HTTP request in flight has an answer (delivered on the next Tick).
        public static bool WaitForRequests(int timeoutMs)
        {
            var sw = Stopwatch.StartNew();
            while (Web.pending > 0)
            {
                if (sw.ElapsedMilliseconds > timeoutMs) return false;
                Thread.Sleep(2);
            }
            return true;
        }

        // Drops every object without calling OnDestroy (so game singletons are rebuilt) and clears engine state.
        public static void Reset()
        {
            foreach (var go in GameObject.all.ToArray())
            {
                foreach (var c in go.components)
                {
                    if (c is MonoBehaviour mb) { mb.StopAllCoroutines(); mb.invokes.Clear(); }
                    c.destroyed = true;
                }
                go.destroyed = true;
            }
            GameObject.all.Clear();
            MonoBehaviour.all.Clear();
            Resources.prefabs.Clear();
            PlayerPrefs.prefs = null;
            Web.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Time.frameCount = 0;
            Input.touching = Input.released = Input.releasedNow = false;
            Input.touchPos = default(Vector2);
            Input.targets = new GameObject[0];
            RenderTexture.active = null;
            GUIUtility.systemCopyBuffer = "";
            QuitRequested = false;
        }

        // Copies the tree and its components (all fields but delegates; lists and arrays copied),
        // pointing references into the original tree at the copy's counterparts.
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<KeyValuePair<Component, Component>>();
            var root = CopyTree(original, null, map, pairs);
            root.name = original.name + "(Clone)";
            foreach (var p in pairs) CopyFields(p.Key, p.Value, map);
            return root;
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(src.name);
            go.m_active = src.m_active;
            if (parent != null)
            {
                go.transform.m_parent = parent;
                parent.children.Add(go.transform);
            }
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localScale = src.transform.localScale;
            go.transform.localEulerAngles = src.transform.localEulerAngles;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_gameObject = go;
                go.components.Add(copy);
                if (copy is MonoBehaviour mb) MonoBehaviour.all.Add(mb);
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (var t in src.transform.children) CopyTree(t.gameObject, go.transform, map, pairs);
            return go;
        }

        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            if (src is Behaviour b) ((Behaviour)dst).m_enabled = b.m_enabled;
            for (var t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(Fields))
                {
                    if (f.IsLiteral || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    f.SetValue(dst, Remap(f.GetValue(src), map));
                }
        }

        static object Remap(object v, Dictionary<object, object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            if (v is Array a)
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++)
                    if (copy.GetValue(i) is Object e) copy.SetValue(Remap(e, map), i);
                return copy;
            }
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in list) copy.Add(Remap(e, map));
                return copy;
            }
            // Any other reference, such as a dictionary or a plain class instance, is shared by
            // the original and the copy, whereas Unity's Instantiate gives the copy its own
            // instances of serializable classes.
            return v;
        }
    }
}

public static class NGUITools
{
    /// <summary>
    /// Unlike NGUI's AddChild, which resets the child's local rotation, this keeps the prefab's
    /// rotation.
    /// </summary>
    public static UnityEngine.GameObject AddChild(UnityEngine.GameObject parent, UnityEngine.GameObject prefab)
    {
        var go = UnityEngine.EngineHost.Clone(prefab);
        var t = go.transform;
        bool was = false;
        if (parent != null)
        {
            t.m_parent = parent.transform;
            parent.transform.children.Add(t);
        }
        t.localPosition = UnityEngine.Vector3.zero;
        t.localScale = UnityEngine.Vector3.one;
        go.Changed(was);
        return go;
    }

    public static int RandomRange(int min, int max)
    {
        if (min == max) return min;
        return UnityEngine.Random.Range(min, max + 1);
    }
}
