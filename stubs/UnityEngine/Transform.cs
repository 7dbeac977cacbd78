// Stand-in for UnityEngine.Transform / RectTransform: local values, world values through the parent chain (2D: rotation about Z).
using System;
using System.Collections.Generic;
using Headless;

namespace UnityEngine {
    public class Transform : Component {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 lpos, lscale = Vector3.one, leuler;

        internal Transform() { }

        public Vector3 localPosition { get { return lpos; } set { lpos = value; } }
        public Vector3 localScale { get { return lscale; } set { lscale = value; } }
        public Vector3 localEulerAngles { get { return Norm(leuler); } set { leuler = value; } }

        public Vector3 position {
            get { return (object)parentT == null ? lpos : parentT.TransformPoint(lpos); }
            set { lpos = (object)parentT == null ? value : parentT.InverseTransformPoint(value); }
        }

        public Vector3 eulerAngles {
            get { return Norm(WorldEuler()); }
            set { leuler = (object)parentT == null ? value : value - parentT.WorldEuler(); }
        }

        public Quaternion rotation {
            get { return Quaternion.Euler(eulerAngles); }
            set { eulerAngles = value.euler; }
        }

        public Transform parent {
            get { return parentT; }
            set { SetParent(value, true); }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) {
            if (children.Count == 0) return null;
            // An out-of-range index is clamped to the nearest child here, where Unity throws; with
            // no children the result is null.
            return children[Math.Clamp(index, 0, children.Count - 1)];
        }

        public void SetParent(Transform p) { SetParent(p, true); }

        internal void SetParent(Transform p, bool worldPositionStays) {
            if ((object)p == parentT) return;
            for (var t = p; (object)t != null; t = t.parentT)
                if (t == this) throw new InvalidOperationException("SetParent would make a cycle");
            Vector3 wpos = position, weuler = WorldEuler(), wscale = LossyScale();
            if ((object)parentT != null) parentT.children.Remove(this);
            parentT = p;
            if ((object)p != null) p.children.Add(this);
            if (worldPositionStays) {
                // The world rotation is kept by subtracting the new parent's summed Euler angles
                // axis by axis, which agrees with Unity only for rotation about Z alone.
                leuler = (object)p == null ? weuler : weuler - p.WorldEuler();
                var ps = (object)p == null ? Vector3.one : p.LossyScale();
                lscale = new Vector3(Div(wscale.x, ps.x), Div(wscale.y, ps.y), Div(wscale.z, ps.z));
                position = wpos;
            }
            Engine.HierarchyChanged(go);
        }

        public int GetSiblingIndex() { return (object)parentT == null ? 0 : parentT.children.IndexOf(this); }

        public void SetSiblingIndex(int index) {
            if ((object)parentT == null) return;
            var list = parentT.children;
            list.Remove(this);
            list.Insert(Math.Clamp(index, 0, list.Count), this);
        }

        // Self space: the move is rotated by the world rotation (not scaled).
        public void Translate(float x, float y, float z) {
            position = position + RotZ(new Vector3(x, y, z), WorldEuler().z);
        }
        public void Translate(Vector3 translation) { Translate(translation.x, translation.y, translation.z); }

        public void Rotate(float xAngle, float yAngle, float zAngle) {
            leuler = leuler + new Vector3(xAngle, yAngle, zAngle);
        }

        internal Vector3 TransformPoint(Vector3 p) {
            var q = lpos + RotZ(new Vector3(p.x * lscale.x, p.y * lscale.y, p.z * lscale.z), leuler.z);
            return (object)parentT == null ? q : parentT.TransformPoint(q);
        }

        internal Vector3 InverseTransformPoint(Vector3 w) {
            var q = ((object)parentT == null ? w : parentT.InverseTransformPoint(w)) - lpos;
            q = RotZ(q, -leuler.z);
            return new Vector3(Div(q.x, lscale.x), Div(q.y, lscale.y), Div(q.z, lscale.z));
        }

        internal Vector3 WorldEuler() { return (object)parentT == null ? leuler : parentT.WorldEuler() + leuler; }

        internal Vector3 LossyScale() {
            if ((object)parentT == null) return lscale;
            var p = parentT.LossyScale();
            return new Vector3(p.x * lscale.x, p.y * lscale.y, p.z * lscale.z);
        }

        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        static Vector3 RotZ(Vector3 v, float degrees) {
            if (degrees == 0f) return v;
            double r = degrees * Math.PI / 180.0, c = Math.Cos(r), s = Math.Sin(r);
            return new Vector3((float)(v.x * c - v.y * s), (float)(v.x * s + v.y * c), v.z);
        }

        static float Norm(float a) {
            a %= 360f;
            if (a < 0f) a += 360f;
            if (a >= 359.9999f) a = 0f;
            return a;
        }
        static Vector3 Norm(Vector3 e) { return new Vector3(Norm(e.x), Norm(e.y), Norm(e.z)); }
    }

    public sealed class RectTransform : Transform {
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
        public Vector2 offsetMin { get; set; }
    }
}
