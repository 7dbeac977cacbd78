// Stand-in replacement for the LeanTween tween library, written from the calls the game makes.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only ten ease types exist here, while LeanTween's own enum has many more, such as easeInQuad and
/// easeOutQuad; linear is handled by the default branch of Ease.
/// </summary>
public enum LeanTweenType {
    linear, easeInOutSine, easeOutElastic, easeInBack, easeOutSine, easeInSine,
    easeOutBack, easeOutBounce, easeOutCirc, easeInExpo
}

/// <summary>
/// Unlike LeanTween's LTDescr, this one offers only the ease, completion, update and loop setters,
/// with no setDelay or setSpeed.
/// </summary>
public class LTDescr {
    internal GameObject target;
    internal bool hasTarget;        // false for delayedCall
    internal float time, passed;
    internal float direction = 1;     // -1 on the way back of a ping-pong
    internal int loopsLeft = 1;       // legs left; < 0 = forever
    internal bool pingPong, started, paused, removed;
    internal float value;             // what onUpdate receives
    internal Action begin;            // captures the start value (first update)
    internal Action<float> apply;     // applies the eased ratio
    LeanTweenType ease;
    Action onComplete;
    Action<float> onUpdate;

    public LTDescr setEase(LeanTweenType ease) { this.ease = ease; return this; }
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
    public LTDescr setOnUpdate(Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }
    public LTDescr setLoopPingPong(int loops) { pingPong = true; loopsLeft = loops > 0 ? loops * 2 : -1; return this; }
    public LTDescr setLoopClamp() { pingPong = false; loopsLeft = -1; return this; }

    // Advances one frame; true when the tween is over (it then calls onComplete itself, after removal).
    internal bool Step(float dt) {
        if (!started) { started = true; begin?.Invoke(); }
        passed += dt * direction;
        if (passed > time - 1e-4f) passed = time;   // frame-sum rounding must not cost an extra frame
        else if (passed < 1e-4f) passed = 0;
        float e = Ease(ease, passed / time);
        value = e;
        apply?.Invoke(e);
        onUpdate?.Invoke(value);
        if (direction > 0 ? passed < time : passed > 0) return false;
        if (loopsLeft > 0) loopsLeft--;
        if (pingPong) direction = -direction; else passed = 0;
        return loopsLeft == 0;
    }

    internal void Complete() { onComplete?.Invoke(); }

    static float Ease(LeanTweenType type, float t) {
        const float c1 = 1.70158f, c3 = c1 + 1;
        if (t <= 0) return 0;
        if (t >= 1) return 1;
        switch (type) {
            case LeanTweenType.easeInOutSine: return -(MathF.Cos(MathF.PI * t) - 1) / 2;
            case LeanTweenType.easeOutSine: return MathF.Sin(t * MathF.PI / 2);
            case LeanTweenType.easeInSine: return 1 - MathF.Cos(t * MathF.PI / 2);
            case LeanTweenType.easeInBack: return c3 * t * t * t - c1 * t * t;
            case LeanTweenType.easeOutBack: return 1 + c3 * MathF.Pow(t - 1, 3) + c1 * MathF.Pow(t - 1, 2);
            case LeanTweenType.easeOutCirc: return MathF.Sqrt(1 - (t - 1) * (t - 1));
            case LeanTweenType.easeInExpo: return MathF.Pow(2, 10 * t - 10);
            case LeanTweenType.easeOutElastic: return MathF.Pow(2, -10 * t) * MathF.Sin((t * 10 - 0.75f) * (2 * MathF.PI / 3)) + 1;
            case LeanTweenType.easeOutBounce:
                const float n1 = 7.5625f, d1 = 2.75f;
                if (t < 1 / d1) return n1 * t * t;
                if (t < 2 / d1) { t -= 1.5f / d1; return n1 * t * t + 0.75f; }
                if (t < 2.5f / d1) { t -= 2.25f / d1; return n1 * t * t + 0.9375f; }
                t -= 2.625f / d1; return n1 * t * t + 0.984375f;
            default: return t;
        }
    }
}

public static class LeanTween {
    static readonly List<LTDescr> tweens = new List<LTDescr>();

    static LeanTween() {
        Headless.Engine.OnFrame += Update;
        Headless.Engine.OnReset += () => { foreach (var t in tweens) t.removed = true; tweens.Clear(); };
    }

    static void Update() {
        float dt = Time.deltaTime;
        foreach (var t in tweens.ToArray()) {
            if (t.removed) continue;
            if (t.hasTarget && t.target == null) { Remove(t); continue; }   // destroyed: ends silently
            if (t.paused) continue;
            if (!t.Step(dt)) continue;
            Remove(t);
            if (!t.hasTarget || t.target != null) t.Complete();
        }
    }

    static void Remove(LTDescr t) { t.removed = true; tweens.Remove(t); }

    static LTDescr Add(GameObject go, float time, Action begin, Action<float> apply) {
        var t = new LTDescr { target = go, hasTarget = true, time = time > 0 ? time : 1e-6f, begin = begin, apply = apply };
        tweens.Add(t);
        return t;
    }

    static float Lerp(float a, float b, float t) { return t == 1 ? b : a + (b - a) * t; }
    static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return new Vector3(Lerp(a.x, b.x, t), Lerp(a.y, b.y, t), Lerp(a.z, b.z, t)); }

    // Shortest way from one angle to another (LeanTween.closestRot).
    static float ClosestRot(float from, float to) {
        float minus = to - 360, plus = to + 360;
        float d = Math.Abs(to - from), dm = Math.Abs(minus - from), dp = Math.Abs(plus - from);
        if (d < dm && d < dp) return to;
        return dm < dp ? minus : plus;
    }

    public static LTDescr scale(GameObject go, Vector3 to, float time) {
        Vector3 from = default;
        return Add(go, time, () => from = go.transform.localScale, e => go.transform.localScale = Lerp(from, to, e));
    }

    public static LTDescr scaleX(GameObject go, float to, float time) {
        float from = 0;
        return Add(go, time, () => from = go.transform.localScale.x, e => {
            var s = go.transform.localScale; s.x = Lerp(from, to, e); go.transform.localScale = s;
        });
    }

    public static LTDescr scaleY(GameObject go, float to, float time) {
        float from = 0;
        return Add(go, time, () => from = go.transform.localScale.y, e => {
            var s = go.transform.localScale; s.y = Lerp(from, to, e); go.transform.localScale = s;
        });
    }

    public static LTDescr moveX(GameObject go, float to, float time) {
        float from = 0;
        return Add(go, time, () => from = go.transform.position.x, e => {
            var p = go.transform.position; p.x = Lerp(from, to, e); go.transform.position = p;
        });
    }

    public static LTDescr moveY(GameObject go, float to, float time) {
        float from = 0;
        return Add(go, time, () => from = go.transform.position.y, e => {
            var p = go.transform.position; p.y = Lerp(from, to, e); go.transform.position = p;
        });
    }

    public static LTDescr moveLocalX(GameObject go, float to, float time) {
        float from = 0;
        return Add(go, time, () => from = go.transform.localPosition.x, e => {
            var p = go.transform.localPosition; p.x = Lerp(from, to, e); go.transform.localPosition = p;
        });
    }

    public static LTDescr moveLocalY(GameObject go, float to, float time) {
        float from = 0;
        return Add(go, time, () => from = go.transform.localPosition.y, e => {
            var p = go.transform.localPosition; p.y = Lerp(from, to, e); go.transform.localPosition = p;
        });
    }

    public static LTDescr moveLocal(GameObject go, Vector3 to, float time) {
        Vector3 from = default;
        return Add(go, time, () => from = go.transform.localPosition, e => go.transform.localPosition = Lerp(from, to, e));
    }

    public static LTDescr rotateZ(GameObject go, float to, float time) {
        float from = 0, end = to;
        return Add(go, time, () => { from = go.transform.eulerAngles.z; end = ClosestRot(from, to); }, e => {
            var r = go.transform.eulerAngles; r.z = Lerp(from, end, e); go.transform.eulerAngles = r;
        });
    }

    public static LTDescr rotateLocal(GameObject go, Vector3 to, float time) {
        Vector3 from = default, end = to;
        return Add(go, time, () => {
            from = go.transform.localEulerAngles;
            end = new Vector3(ClosestRot(from.x, to.x), ClosestRot(from.y, to.y), ClosestRot(from.z, to.z));
        }, e => go.transform.localEulerAngles = Lerp(from, end, e));
    }

    // Alpha of the graphics on the object and its children, moved together from the object's own (else 1).
    static LTDescr AlphaOf<T>(GameObject go, float to, float time) where T : Graphic {
        T[] gs = null;
        float from = 1;
        return Add(go, time, () => {
            gs = go.GetComponentsInChildren<T>(true);
            foreach (var g in gs) if (g.gameObject == go) { from = g.color.a; break; }
        }, e => {
            float a = Lerp(from, to, e);
            foreach (var g in gs) if (g != null) { var c = g.color; c.a = a; g.color = c; }
        });
    }

    public static LTDescr alpha(RectTransform rt, float to, float time) { return AlphaOf<Graphic>(rt.gameObject, to, time); }
    public static LTDescr alpha(GameObject go, float to, float time) { return AlphaOf<Graphic>(go, to, time); }
    public static LTDescr textAlpha(RectTransform rt, float to, float time) { return AlphaOf<Text>(rt.gameObject, to, time); }

    // Image colour on the object and its children, from the object's own Image.
    public static LTDescr color(RectTransform rt, Color to, float time) {
        var go = rt.gameObject;
        Image[] images = null;
        Color from = to;
        return Add(go, time, () => {
            images = go.GetComponentsInChildren<Image>(true);
            foreach (var i in images) if (i.gameObject == go) { from = i.color; break; }
        }, e => {
            var c = new Color(Lerp(from.r, to.r, e), Lerp(from.g, to.g, e), Lerp(from.b, to.b, e), Lerp(from.a, to.a, e));
            foreach (var i in images) if (i != null) i.color = c;
        });
    }

    public static LTDescr value(GameObject go, float from, float to, float time) {
        LTDescr t = null;
        t = Add(go, time, null, e => t.value = Lerp(from, to, e));
        return t;
    }

    public static LTDescr value(GameObject go, Action<float> onUpdate, float from, float to, float time) {
        return value(go, from, to, time).setOnUpdate(onUpdate);
    }

    public static LTDescr delayedCall(float delay, Action callback) {
        var t = Add(null, delay, null, null).setOnComplete(callback);
        t.hasTarget = false;
        return t;
    }

    public static void cancel(GameObject go) {
        foreach (var t in tweens.ToArray())
            if (t.hasTarget && ReferenceEquals(t.target, go)) Remove(t);
    }

    public static void cancelAll() {
        foreach (var t in tweens) t.removed = true;
        tweens.Clear();
    }

    public static void pause(GameObject go) {
        foreach (var t in tweens)
            if (t.hasTarget && ReferenceEquals(t.target, go)) t.paused = true;
    }
}
