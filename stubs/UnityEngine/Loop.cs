// Stands in for the Unity engine: MonoBehaviour, the frame loop, coroutines, Invoke and Time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Unity runs only some messages, such as Start, as coroutines; here any message or Invoke
    /// target that returns IEnumerator is started as a coroutine.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal static readonly List<MonoBehaviour> all = new List<MonoBehaviour>();
        internal bool awoken, started, enableCalled;
        internal readonly List<Coroutine> routines = new List<Coroutine>();
        internal readonly List<Invocation> invokes = new List<Invocation>();

        internal void CallAwake()
        {
            if (awoken) return;
            awoken = true;
            Life.Call(this, "Awake");
        }
        internal void CallEnable()
        {
            if (enableCalled) return;
            enableCalled = true;
            Life.Call(this, "OnEnable");
        }
        internal void CallDisable()
        {
            if (!enableCalled) return;
            enableCalled = false;
            Life.Call(this, "OnDisable");
        }
        internal void Teardown()
        {
            if (destroyed) return;
            StopAllCoroutines();
            invokes.Clear();
            CallDisable();
            if (awoken) Life.Call(this, "OnDestroy");
            destroyed = true;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(routine);
            routines.Add(co);
            co.Step();
            if (co.done) routines.Remove(co);
            return co;
        }
        public void StopCoroutine(Coroutine routine)
        {
            if (routine == null) return;
            routine.done = true;
            routines.Remove(routine);
        }
        public void StopAllCoroutines()
        {
            foreach (var co in routines) co.done = true;
            routines.Clear();
        }

        public void Invoke(string methodName, float time) { invokes.Add(new Invocation { name = methodName, next = Time.time + time, rate = -1 }); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new Invocation { name = methodName, next = Time.time + time, rate = repeatRate });
        }
        public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.name == methodName); }
    }

    internal class Invocation
    {
        public string name;
        public float next, rate;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Nothing is rendered here: it resumes on the next frame, as any other yielded value does.
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        object wait;
        int waitFrame;
        float waitUntil;

        internal Coroutine(IEnumerator routine) { stack.Push(routine); }

        bool Waiting()
        {
            if (Time.frameCount < waitFrame) return true;
            if (wait is WaitForSeconds) return Time.time < waitUntil;
            if (wait is AsyncOperation op) return !op.isDone;
            if (wait is WWW www) return !www.isDone;
            if (wait is Coroutine co) return !co.done;
            return false;
        }

        internal void Step()
        {
            while (!done)
            {
                if (wait != null || waitFrame > 0)
                {
                    if (Waiting()) return;
                    wait = null;
                    waitFrame = 0;
                }
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); done = true; return; }
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) done = true;
                    continue;
                }
                object cur = top.Current;
                if (cur is IEnumerator inner) { stack.Push(inner); continue; }
                wait = cur;
                waitFrame = Time.frameCount + 1;
                if (cur is WaitForSeconds w) waitUntil = Time.time + w.seconds;
                return;
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    internal static class Life
    {
        static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static MethodInfo Find(Type type, string name)
        {
            lock (cache)
            {
                if (cache.TryGetValue((type, name), out var found)) return found;
                MethodInfo m = null;
                for (var t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (var mi in t.GetMethods(Flags))
                        if (mi.Name == name && mi.GetParameters().Length <= 1) { m = mi; break; }
                cache[(type, name)] = m;
                return m;
            }
        }

        internal static void Call(MonoBehaviour mb, string name) { CallByName(mb, name, null); }

        internal static void CallByName(MonoBehaviour mb, string name, object value)
        {
            var m = Find(mb.GetType(), name);
            if (m == null) return;
            try
            {
                var r = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
                if (r is IEnumerator e) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
        }

        static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.m_enabled && mb.gameObject.activeInHierarchy; }

        /// <summary>
        /// Frame sends only Start and Update to scripts; unlike Unity, it never calls LateUpdate,
        /// FixedUpdate or OnGUI.
        /// </summary>
        internal static void Frame(float dt)
        {
            Web.Deliver();
            Time.deltaTime = dt;
            Time.time += dt;
            Time.frameCount++;
            Input.BeginFrame();
            var snapshot = MonoBehaviour.all.ToArray();
            foreach (var mb in snapshot)
                if (!mb.started && Live(mb)) { mb.started = true; Call(mb, "Start"); }
            foreach (var mb in snapshot)
                if (mb.started && Live(mb)) Call(mb, "Update");
            foreach (var mb in MonoBehaviour.all.ToArray())
            {
                foreach (var co in mb.routines.ToArray())
                {
                    if (mb.destroyed) break;
                    co.Step();
                    if (co.done) mb.routines.Remove(co);
                }
                foreach (var inv in mb.invokes.ToArray())
                {
                    if (mb.destroyed || Time.time < inv.next || !mb.invokes.Contains(inv)) continue;
                    if (inv.rate < 0) mb.invokes.Remove(inv); else inv.next += Math.Max(inv.rate, dt);
                    CallByName(mb, inv.name, null);
                }
            }
            MonoBehaviour.all.RemoveAll(mb => mb.destroyed);
        }
    }
}
