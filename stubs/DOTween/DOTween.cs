// Stand-in for DOTween (DG.Tweening): value tweens advanced each frame by one hidden runner object.
using System;
using System.Collections.Generic;
using System.Reflection;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<T>();
    public delegate void DOSetter<T>(T pNewValue);

    // Takes its start value on its first step, then sets start + (end - start) * t; every ease is linear.
    internal sealed class ValueTweener<T> : Tweener
    {
        readonly DOGetter<T> getter;
        readonly DOSetter<T> setter;
        readonly T end;
        readonly Func<T, T, float, T> lerp;
        T start;

        internal ValueTweener(DOGetter<T> getter, DOSetter<T> setter, T end, float duration, Func<T, T, float, T> lerp)
        {
            this.getter = getter;
            this.setter = setter;
            this.end = end;
            this.duration = duration;
            this.lerp = lerp;
            owner = OwnerOf(setter);
        }

        internal override void Begin() { start = getter(); }
        internal override void Apply(float t) { setter(t >= 1f ? end : lerp(start, end, t)); }

        // The Unity object whose method or closure the setter is; the tween ends when that object is destroyed.
        static UnityEngine.Object OwnerOf(Delegate d)
        {
            object target = d.Target;
            if (target is UnityEngine.Object o) return o;
            if (target == null) return null;
            foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (f.GetValue(target) is UnityEngine.Object captured) return captured;
            return null;
        }
    }

    internal sealed class DOTweenRunner : MonoBehaviour
    {
        void Update() { DOTween.Advance(Time.deltaTime); }
    }
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// Only Linear exists here, and it is what every tween runs; DOTween's Ease also has curves
    /// such as OutQuad, its default for tweens that set no ease.
    /// </summary>
    public enum Ease { Linear }

    /// <summary>
    /// Only Fast exists in this stub; DOTween's RotateMode also has FastBeyond360, WorldAxisAdd and
    /// LocalAxisAdd.
    /// </summary>
    public enum RotateMode { Fast }

    public abstract class Tween
    {
        internal float duration, elapsed;
        internal bool started, alive = true;
        internal UnityEngine.Object owner;
        internal TweenCallback onComplete;

        internal abstract void Begin();
        internal abstract void Apply(float t);
    }

    public abstract class Tweener : Tween { }

    public static class DOTween
    {
        static readonly List<Tween> live = new List<Tween>();
        static GameObject runner;

        static DOTween()
        {
            Engine.Resetting += () => { live.Clear(); runner = null; };
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new ValueTweener<float>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t));
        }

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return Add(new ValueTweener<int>(getter, setter, endValue, duration, (a, b, t) => (int)Math.Round(a + (b - a) * (double)t)));
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Add(new ValueTweener<Vector3>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t));
        }

        internal static Tweener Add(Tweener t)
        {
            if (runner == null)
            {
                runner = new GameObject("[DOTween]");
                runner.AddComponent<DOTweenRunner>();
                UnityEngine.Object.DontDestroyOnLoad(runner);
            }
            live.Add(t);
            return t;
        }

        internal static void Advance(float deltaTime)
        {
            foreach (Tween t in live.ToArray())
            {
                if (!t.alive) continue;
                if (!ReferenceEquals(t.owner, null) && t.owner == null) { Kill(t, false); continue; }
                try
                {
                    if (!t.started) { t.started = true; t.Begin(); }
                    t.elapsed += deltaTime;
                    float p = t.duration > 0f ? Mathf.Clamp01(t.elapsed / t.duration) : 1f;
                    t.Apply(p);
                    if (p >= 1f) Kill(t, true);
                }
                catch (Exception e)
                {
                    // As DOTween's safe mode does: a tween whose target fails is dropped and the error logged.
                    Debug.LogWarning("DOTween: a tween failed and was killed: " + e);
                    Kill(t, false);
                }
            }
        }

        internal static void Kill(Tween t, bool complete)
        {
            if (!t.alive) return;
            t.alive = false;
            live.Remove(t);
            if (!complete) return;
            if (t.elapsed < t.duration) t.Apply(1f);
            if (t.onComplete != null) t.onComplete();
        }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false) { DOTween.Kill(t, complete); }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

        // Only Ease.Linear is used, which is how every tween runs.
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { return t; }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// snapping is ignored in this stub; in DOTween, true makes the tween round its values to
        /// whole numbers.
        /// </summary>
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Owned(DOTween.To(() => target.localPosition, v => target.localPosition = v, endValue, duration), target);
        }

        // RotateMode.Fast: the shortest way round, from the rotation at the tween's start.
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Quaternion start = Quaternion.identity, end = Quaternion.Euler(endValue);
            bool begun = false;
            return Owned(DOTween.To(() => 0f, f =>
            {
                if (!begun) { begun = true; start = target.localRotation; }
                target.localRotation = f >= 1f ? end : Quaternion.Slerp(start, end, f);
            }, 1f, duration), target);
        }

        static Tweener Owned(Tweener t, Transform target) { t.owner = target; return t; }
    }
}
