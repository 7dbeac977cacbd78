// Instantiate for the headless engine: deep copy of a GameObject tree, serialized fields copied, inner references remapped.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Events;
using Object = UnityEngine.Object;

namespace Headless {
    internal static class Cloner {
        static readonly object Skip = new object();
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static Object Clone(Object original, Transform parent, bool worldStays, Vector3? pos, Quaternion? rot) {
            if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var srcRoot = original as GameObject ?? (original as Component)?.go;
            // In this stub only a GameObject or a Component can be cloned, and anything else, such
            // as a ScriptableObject or a Material, throws NotSupportedException, whereas Unity's
            // Instantiate copies those too.
            if ((object)srcRoot == null) throw new NotSupportedException("Instantiate of " + original.GetType().Name);

            var map = new Dictionary<Object, Object>();
            var pairs = new List<(Component, Component)>();
            var root = CopyTree(srcRoot.transform, map, pairs);
            root.name = srcRoot.name + "(Clone)";
            Func<Object, Object> remap = o => (object)o != null && map.TryGetValue(o, out var c) ? c : o;
            foreach (var (src, dst) in pairs) CopyFields(src, dst, remap);

            var t = root.transform;
            if ((object)parent != null) {
                t.parentT = parent;
                parent.children.Add(t);
            }
            var st = srcRoot.transform;
            if (worldStays) {
                var ps = (object)parent == null ? Vector3.one : parent.LossyScale();
                var ws = st.LossyScale();
                t.localScale = new Vector3(ps.x == 0 ? 0 : ws.x / ps.x, ps.y == 0 ? 0 : ws.y / ps.y, ps.z == 0 ? 0 : ws.z / ps.z);
                t.eulerAngles = st.eulerAngles;
                t.position = st.position;
            }
            if (pos.HasValue) t.position = pos.Value;
            if (rot.HasValue) t.rotation = rot.Value;

            bool scene = (object)parent == null || parent.go.inScene;
            if (scene) Register(t);
            Engine.HierarchyChanged(root);
            return original is GameObject ? root : map[original];
        }

        static void Register(Transform t) {
            t.go.inScene = true;
            Engine.AddObject(t.go);
            foreach (var c in t.go.components) Engine.AddComponent(c);
            foreach (var child in t.children) Register(child);
        }

        static GameObject CopyTree(Transform src, Dictionary<Object, Object> map, List<(Component, Component)> pairs) {
            var sgo = src.go;
            var go = new GameObject(sgo.name, false) { tag = sgo.tag, fromView = sgo.fromView };
            go.SetActiveSilently(sgo.activeSelf);
            var t = (RectTransform)go.transform;
            t.localPosition = src.localPosition;
            t.localScale = src.localScale;
            t.localEulerAngles = src.localEulerAngles;
            var srt = (RectTransform)src;
            t.sizeDelta = srt.sizeDelta;
            t.offsetMin = srt.offsetMin;
            map[sgo] = go;
            map[src] = t;
            foreach (var c in sgo.components) {
                if (c is Transform || c.destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(copy);
                map[c] = copy;
                pairs.Add((c, copy));
            }
            foreach (var child in src.children) {
                if (child.go.destroyed) continue;
                var cgo = CopyTree(child, map, pairs);
                cgo.transform.parentT = t;
                t.children.Add(cgo.transform);
            }
            return go;
        }

        // Engine components: all their data. Game components: public and [SerializeField] fields.
        static void CopyFields(Component src, Component dst, Func<Object, Object> map) {
            if (src is Behaviour sb) ((Behaviour)dst).enabled = sb.enabled;
            for (var type = src.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType) {
                bool engine = type.Namespace != null && type.Namespace.StartsWith("UnityEngine");
                foreach (var f in type.GetFields(Fields)) {
                    if (!engine && !IsSerialized(f)) continue;
                    var v = CopyValue(f.GetValue(src), map, 0);
                    if (v != Skip) f.SetValue(dst, v);
                }
            }
        }

        internal static bool IsSerialized(FieldInfo f) {
            if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            if (f.IsPublic) return true;
            foreach (var a in f.GetCustomAttributes(false))
                if (a.GetType().Name == "SerializeField") return true;
            return false;
        }

        static object CopyValue(object v, Func<Object, Object> map, int depth) {
            // A null field stays null in the copy, whereas Unity's serializer gives a null field
            // of a [Serializable] class type a new instance.
            if (v == null) return null;
            if (v is Object o) return map(o);
            var type = v.GetType();
            if (v is string || type.IsPrimitive || type.IsEnum || type.IsValueType) return v;
            if (v is UnityEventBase e) return e.CloneWith(map);
            if (v is Delegate || v is IDictionary || v is Type) return Skip;
            if (v is Array a) {
                if (a.Rank != 1) return Skip;
                var copy = Array.CreateInstance(type.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(Element(a.GetValue(i), map, depth), i);
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in (IList)v) list.Add(Element(item, map, depth));
                return list;
            }
            if (type.IsDefined(typeof(SerializableAttribute), false) && depth < 10) {
                var copy = type.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(type) : RuntimeHelpers.GetUninitializedObject(type);
                for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                    foreach (var f in t.GetFields(Fields)) {
                        if (!IsSerialized(f)) continue;
                        var fv = CopyValue(f.GetValue(v), map, depth + 1);
                        if (fv != Skip) f.SetValue(copy, fv);
                    }
                return copy;
            }
            if (v is ICollection) return Skip;
            // Any other object, such as an instance of a class without [Serializable], is passed
            // by reference, so the clone and the original share it. Unity does not serialize such
            // a field, so in Unity the clone keeps that field's default.
            return v;
        }

        static object Element(object item, Func<Object, Object> map, int depth) {
            var v = CopyValue(item, map, depth + 1);
            return v == Skip ? item : v;
        }
    }
}
