// Stand-in for UnityEngine.GameObject: components, active flag, tag, lookups.
using System;
using System.Collections.Generic;
using Headless;

namespace UnityEngine {
    public sealed class GameObject : Object {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;   // false for view templates (no lifecycle, not found by Find*)
        internal bool fromView;  // built from a view: GetComponent<engine type> adds a missing one
        bool active = true;
        string _tag = "Untagged";
        readonly RectTransform _transform;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene) {
            this.name = name;
            this.inScene = inScene;
            _transform = new RectTransform();
            _transform.go = this;
            components.Add(_transform);
            if (inScene) Engine.AddObject(this);
        }

        public Transform transform { get { return _transform; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get { return _tag; } set { _tag = value ?? "Untagged"; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return inScene && !destroyed && ActiveChain; } }

        // activeSelf of this object and all its ancestors (ignores scene membership)
        internal bool ActiveChain {
            get {
                for (Transform t = _transform; (object)t != null; t = t.parentT)
                    if (!t.go.active) return false;
                return true;
            }
        }

        public void SetActive(bool value) {
            if (active == value) return;
            active = value;
            Engine.HierarchyChanged(this);
        }

        internal void SetActiveSilently(bool value) { active = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        internal Component AddComponent(Type type) {
            var c = (Component)Activator.CreateInstance(type);
            Attach(c);
            if (inScene) {
                Engine.AddComponent(c);
                if (activeInHierarchy && c is MonoBehaviour mb) Engine.Awake(mb);
            }
            return c;
        }

        internal void Attach(Component c) {
            c.go = this;
            components.Add(c);
        }

        public T GetComponent<T>() {
            return (T)(object)GetComponent(typeof(T), true);
        }

        internal Component GetComponent(Type type, bool addForView) {
            foreach (var c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            // Unlike Unity, whose GetComponent returns null when the component is missing, an
            // object built from a view that is not destroyed gets a new component of a concrete
            // UnityEngine, UnityEngine.UI or UnityEngine.EventSystems type added and returned.
            if (addForView && fromView && !destroyed && IsEngineType(type)) return AddComponent(type);
            return null;
        }

        internal static bool IsEngineType(Type t) {
            return typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t.Namespace != null
                && (t.Namespace == "UnityEngine" || t.Namespace == "UnityEngine.UI" || t.Namespace == "UnityEngine.EventSystems");
        }

        // Includes this object; skips inactive descendants.
        public T GetComponentInChildren<T>() {
            var c = FindInChildren(_transform, typeof(T));
            // The same adding rule applies here, where Unity would return null.
            if (c == null && fromView && !destroyed && IsEngineType(typeof(T))) c = AddComponent(typeof(T));
            return (T)(object)c;
        }

        static Component FindInChildren(Transform t, Type type) {
            var c = t.go.GetComponent(type, false);
            if (c != null) return c;
            foreach (var child in t.children)
                if (child.go.active) {
                    c = FindInChildren(child, type);
                    if (c != null) return c;
                }
            return null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive) {
            var found = new List<T>();
            CollectInChildren(_transform, typeof(T), includeInactive, found);
            return found.ToArray();
        }

        static void CollectInChildren<T>(Transform t, Type type, bool includeInactive, List<T> found) {
            foreach (var c in t.go.components)
                if (!c.destroyed && type.IsInstanceOfType(c)) found.Add((T)(object)c);
            foreach (var child in t.children)
                if (includeInactive || child.go.active) CollectInChildren(child, type, includeInactive, found);
        }

        public T GetComponentInParent<T>() {
            for (Transform t = _transform; (object)t != null; t = t.parentT) {
                var c = t.go.GetComponent(typeof(T), false);
                if (c != null) return (T)(object)c;
            }
            return default(T);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) {
            var found = new List<GameObject>();
            foreach (var go in Engine.AllObjects())
                if (go.tag == tag && go.activeInHierarchy) found.Add(go);
            return found.ToArray();
        }
    }
}
