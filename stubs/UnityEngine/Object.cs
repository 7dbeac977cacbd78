// Stand-in for UnityEngine.Object: names, Instantiate/Destroy(Immediate)/Find, and Unity's "destroyed == null".
using System.Collections.Generic;
using Headless;

namespace UnityEngine {
#pragma warning disable 660, 661
    public class Object {
        string _name = "";
        internal bool destroyed;

        public string name {
            get { return this is Component c && (object)c.go != null ? c.go.name : _name; }
            set { if (this is Component c && (object)c.go != null) c.go.name = value; else _name = value ?? ""; }
        }
        public HideFlags hideFlags { get; set; }

        internal static bool Alive(Object o) { return (object)o != null && !o.destroyed; }

        public static bool operator ==(Object a, Object b) {
            bool la = Alive(a), lb = Alive(b);
            if (!la || !lb) return la == lb;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return Alive(o); }

        /// <summary>
        /// Unity also appends the type name in parentheses; here the result is the name alone.
        /// </summary>
        public override string ToString() { return name; }

        public static T Instantiate<T>(T original) where T : Object {
            return (T)Cloner.Clone(original, null, false, null, null);
        }
        public static T Instantiate<T>(T original, Transform parent) where T : Object {
            return (T)Cloner.Clone(original, parent, false, null, null);
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object {
            return (T)Cloner.Clone(original, parent, true, position, rotation);
        }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) {
            return Cloner.Clone(original, parent, instantiateInWorldSpace, null, null);
        }

        public static void Destroy(Object obj) { Engine.ScheduleDestroy(obj); }
        public static void DestroyImmediate(Object obj) { if (Alive(obj)) Engine.DestroyNow(obj); }

        public static T FindObjectOfType<T>() where T : Object {
            foreach (var o in Engine.FindActive(typeof(T))) return (T)o;
            return null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object {
            var found = new List<T>();
            foreach (var o in Engine.FindActive(typeof(T))) found.Add((T)o);
            return found.ToArray();
        }
    }
#pragma warning restore 660, 661

    public enum HideFlags { None = 0, DontSave = 52 }
}
