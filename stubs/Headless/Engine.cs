// Headless stand-in for Unity's player loop: frames, lifecycle messages, coroutines, deferred Destroy, input, records.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Headless {
    public static class Engine {
        public const float FrameTime = 1f / 60f;

        public static readonly List<string> Records = new List<string>();
        public static event Action<string> Recorded;
        public static event Action OnFrame;
        public static event Action OnReset;

        internal static int frame;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> updaters = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<UnityEngine.Object> pendingDestroy = new List<UnityEngine.Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly HashSet<KeyCode> nextKeys = new HashSet<KeyCode>(), keys = new HashSet<KeyCode>();
        static Touch[] nextTouches = new Touch[0], touches = new Touch[0];

        // ---- host API ----

        public static void Step() {
            frame++;
            // Time advances by a fixed 1/60 s per frame, taken from the frame count, unlike Unity,
            // where Time.time follows the real length of each frame.
            Time.now = frame / 60.0;
            keys.Clear(); keys.UnionWith(nextKeys); nextKeys.Clear();
            touches = nextTouches; nextTouches = new Touch[0];
            try {
                // A frame here calls only Start and Update on behaviours; Unity's frame also sends
                // FixedUpdate and LateUpdate.
                RunStarts();
                // Unity logs an exception thrown from Update and goes on with the frame, but here
                // Invoke lets it leave Step. The later updates, coroutines and pending destroys of
                // that frame then do not run, and only the finally block clears the input.
                foreach (var b in updaters.ToArray())
                    if (!b.destroyed && b.started && b.enabled && b.go.activeInHierarchy) Call(b, "Update");
                updaters.RemoveAll(b => b.destroyed);
                foreach (var c in coroutines.ToArray()) {
                    if (c.done || c.wait == Coroutine.Wait.EndOfFrame || c.yieldFrame >= frame) continue;
                    if (c.wait == Coroutine.Wait.Seconds && Time.time < c.resumeAt - 1e-4f) continue;
                    Resume(c);
                }
                OnFrame?.Invoke();
                DestroyPending();
                foreach (var c in coroutines.ToArray())
                    if (!c.done && c.wait == Coroutine.Wait.EndOfFrame) Resume(c);
                coroutines.RemoveAll(c => c.done);
                DestroyPending();
            } finally {
                keys.Clear();
                touches = new Touch[0];
            }
        }

        public static void Run(float seconds) {
            int n = (int)Math.Round(seconds * 60f);
            for (int i = 0; i < n; i++) Step();
        }

        public static void Reset() {
            foreach (var go in objects.ToArray())
                if (!go.destroyed && (object)go.transform.parentT == null) DestroyNow(go);
            objects.Clear(); pendingStart.Clear(); updaters.Clear(); coroutines.Clear(); pendingDestroy.Clear();
            nextKeys.Clear(); keys.Clear();
            nextTouches = new Touch[0]; touches = new Touch[0];
            frame = 0;
            Time.now = 0;
            Records.Clear();
            ViewLoader.ClearCache();
            OnReset?.Invoke();
        }

        public static void Record(string line) {
            Records.Add(line);
            Recorded?.Invoke(line);
        }

        public static void PressKey(KeyCode key) { nextKeys.Add(key); }
        public static void SetTouches(params Touch[] t) { nextTouches = t ?? new Touch[0]; }
        internal static bool KeyDown(KeyCode key) { return keys.Contains(key); }
        internal static Touch[] Touches { get { return touches; } }

        public static void Collide(GameObject a, GameObject b) {
            SendBoth(a, b, "OnCollisionEnter2D", other => new Collision2D(other));
        }
        public static void Trigger(GameObject a, GameObject b) { SendBoth(a, b, "OnTriggerEnter2D", ColliderOf); }

        public static void Click(GameObject go) {
            if (!UnityEngine.Object.Alive(go)) return;
            var button = (UnityEngine.UI.Button)go.GetComponent(typeof(UnityEngine.UI.Button), false);
            if (button != null) {
                if (button.interactable) button.onClick.Invoke();
                return;
            }
            var trigger = (UnityEngine.EventSystems.EventTrigger)go.GetComponent(typeof(UnityEngine.EventSystems.EventTrigger), false);
            if (trigger == null) return;
            foreach (var entry in trigger.triggers.ToArray())
                if (entry.eventID == UnityEngine.EventSystems.EventTriggerType.PointerDown)
                    entry.callback.Invoke(new UnityEngine.EventSystems.BaseEventData());
        }

        // Live scene objects, in creation order.
        public static List<GameObject> AllObjects() {
            var live = new List<GameObject>();
            foreach (var go in objects) if (!go.destroyed) live.Add(go);
            return live;
        }

        // ---- physics messages ----

        static Collider2D ColliderOf(GameObject go) {
            // A missing collider is added as a BoxCollider2D so the trigger message has an
            // argument; Unity sends trigger messages only between objects that already have
            // colliders.
            return (Collider2D)go.GetComponent(typeof(Collider2D), false) ?? go.AddComponent<BoxCollider2D>();
        }

        static void SendBoth(GameObject a, GameObject b, string message, Func<GameObject, object> argFor) {
            if (!UnityEngine.Object.Alive(a) || !UnityEngine.Object.Alive(b)) return;
            var argA = argFor(b); var argB = argFor(a);
            Send(a, message, argA);
            Send(b, message, argB);
        }

        static void Send(GameObject go, string message, object arg) {
            if (!go.activeInHierarchy) return;
            foreach (var c in go.components.ToArray()) {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                var m = Find(mb.GetType(), message);
                if (m == null) continue;
                Invoke(m, mb, m.GetParameters().Length == 1 ? new[] { arg } : null);
            }
        }

        // ---- registry and lifecycle ----

        internal static void AddObject(GameObject go) { objects.Add(go); }

        internal static void AddComponent(Component c) {
            if (!(c is MonoBehaviour mb)) return;
            var type = mb.GetType();
            if (Find(type, "Start") != null) pendingStart.Add(mb); else mb.started = true;
            if (Find(type, "Update") != null) updaters.Add(mb);
        }

        internal static void Awake(MonoBehaviour mb) {
            if (mb.awoken) return;
            mb.awoken = true;
            Call(mb, "Awake");
        }

        // After an active flag or parent changed: Awake what is now active, stop coroutines of what is not.
        internal static void HierarchyChanged(GameObject root) {
            if (!root.inScene || root.destroyed) return;
            Walk(root.transform);
        }

        static void Walk(Transform t) {
            var go = t.go;
            if (go.destroyed) return;
            if (go.activeInHierarchy) {
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed && !mb.awoken && go.activeInHierarchy) Awake(mb);
            } else {
                foreach (var c in go.components)
                    if (c is MonoBehaviour mb) KillCoroutines(mb);
            }
            foreach (var child in t.children.ToArray()) Walk(child);
        }

        static void RunStarts() {
            bool progress = true;
            while (progress) {
                progress = false;
                foreach (var b in pendingStart.ToArray()) {
                    if (b.destroyed) { pendingStart.Remove(b); continue; }
                    if (b.started || !b.awoken || !b.enabled || !b.go.activeInHierarchy) continue;
                    pendingStart.Remove(b);
                    b.started = true;
                    progress = true;
                    var result = Call(b, "Start");
                    if (result is IEnumerator e) StartCoroutine(b, e, null);
                }
            }
        }

        internal static MethodInfo Find(Type type, string name) {
            var key = (type, name);
            if (methods.TryGetValue(key, out var m)) return m;
            for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
                foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && !mi.IsGenericMethodDefinition && mi.GetParameters().Length <= 1) { m = mi; break; }
                if (m != null) break;
            }
            methods[key] = m;
            return m;
        }

        static object Call(MonoBehaviour mb, string name) {
            var m = Find(mb.GetType(), name);
            if (m == null || m.GetParameters().Length != 0) return null;
            return Invoke(m, mb, null);
        }

        internal static object Invoke(MethodInfo m, object target, object[] args) {
            return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static IEnumerable<UnityEngine.Object> FindActive(Type type) {
            foreach (var go in objects.ToArray()) {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (var c in go.components.ToArray())
                    if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, string methodName) {
            if (!CanRun(owner)) return null;
            MethodInfo m = null;
            for (var t = owner.GetType(); t != null && m == null; t = t.BaseType)
                foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == methodName && mi.GetParameters().Length == 0 && typeof(IEnumerator).IsAssignableFrom(mi.ReturnType)) { m = mi; break; }
            if (m == null) throw new MissingMethodException(owner.GetType().Name, methodName);
            return StartCoroutine(owner, (IEnumerator)Invoke(m, owner, null), methodName);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name) {
            if (routine == null || !CanRun(owner)) return null;
            var c = new Coroutine { owner = owner, routine = routine, name = name };
            owner.coroutines.Add(c);
            coroutines.Add(c);
            Resume(c);
            return c;
        }

        static bool CanRun(MonoBehaviour owner) {
            return UnityEngine.Object.Alive(owner) && owner.go.activeInHierarchy;
        }

        internal static void StopCoroutine(MonoBehaviour owner, string name) {
            foreach (var c in owner.coroutines.ToArray())
                if (c.name == name) Kill(c);
        }

        static void Kill(Coroutine c) {
            c.done = true;
            c.owner.coroutines.Remove(c);
        }

        static void KillCoroutines(MonoBehaviour mb) {
            foreach (var c in mb.coroutines.ToArray()) Kill(c);
        }

        // Runs one step; a coroutine stopped during its step is not resumed again.
        static void Resume(Coroutine c) {
            if (!CanRun(c.owner)) { Kill(c); return; }
            bool more;
            try {
                more = c.routine.MoveNext();
            } catch {
                // Unity logs an exception thrown inside a coroutine and stops just that coroutine;
                // here the coroutine is stopped and the exception is rethrown out of Step.
                Kill(c);
                throw;
            }
            if (!more || c.done) { Kill(c); return; }
            c.yieldFrame = frame;
            var y = c.routine.Current;
            if (y is WaitForSeconds w) { c.wait = Coroutine.Wait.Seconds; c.resumeAt = Time.time + w.seconds; }
            else if (y is WaitForEndOfFrame) c.wait = Coroutine.Wait.EndOfFrame;
            else c.wait = Coroutine.Wait.NextFrame;
        }

        // ---- destroy ----

        internal static void ScheduleDestroy(UnityEngine.Object obj) {
            if (UnityEngine.Object.Alive(obj)) pendingDestroy.Add(obj);
        }

        static void DestroyPending() {
            while (pendingDestroy.Count > 0) {
                var list = pendingDestroy.ToArray();
                pendingDestroy.Clear();
                foreach (var o in list) DestroyNow(o);
            }
            objects.RemoveAll(g => g.destroyed);
        }

        /// <summary>
        /// Destroying a Transform destroys its whole GameObject here, whereas Unity refuses to
        /// destroy a Transform component and logs an error.
        /// </summary>
        internal static void DestroyNow(UnityEngine.Object o) {
            if (o.destroyed) return;
            if (o is GameObject go) DestroyNow(go);
            else if (o is Transform t) DestroyNow(t.go);
            else if (o is Component c) { c.go.components.Remove(c); DestroyComponent(c); }
            else o.destroyed = true;
        }

        static void DestroyNow(GameObject go) {
            var t = go.transform;
            if ((object)t.parentT != null) t.parentT.children.Remove(t);
            MarkDestroyed(t);
        }

        static void MarkDestroyed(Transform t) {
            t.go.destroyed = true;
            foreach (var c in t.go.components) DestroyComponent(c);
            foreach (var child in t.children) MarkDestroyed(child);
        }

        /// <summary>
        /// No OnDestroy message is sent here, unlike Unity.
        /// </summary>
        static void DestroyComponent(Component c) {
            c.destroyed = true;
            if (c is MonoBehaviour mb) KillCoroutines(mb);
        }
    }
}
