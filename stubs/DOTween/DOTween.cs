// Stand-in for DOTween (DG.Tweening): tweens that move a value from where the getter finds it at
// the first frame to the end value over the duration, on the engine's frames, then call their
// OnComplete. An exception in a setter or callback kills that tween, as DOTween's safe mode does.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        private readonly Func<T2> m_getter;
        private readonly Action<T2> m_setter;
        private readonly Func<T2, T2, float, T2> m_lerp;
        private readonly T2 m_end;
        private T2 m_start;

        internal TweenerCore(Func<T2> getter, Action<T2> setter, T2 endValue, float duration, Func<T2, T2, float, T2> lerp)
        {
            m_getter = getter;
            m_setter = setter;
            m_end = endValue;
            m_lerp = lerp;
            this.duration = duration;
            DOTween.Add(this);
        }

        internal override void Begin() { m_start = m_getter(); }
        internal override void Apply(float t) { m_setter(m_lerp(m_start, m_end, t)); }
    }
}

namespace DG.Tweening.Plugins.Options
{
    /// <summary>
    /// The option structs hold nothing here, unlike DOTween's, which carry settings such as
    /// snapping.
    /// </summary>
    public struct FloatOptions { }
    public struct VectorOptions { }
    public struct QuaternionOptions { }
    public struct NoOptions { }
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// Only two eases exist here, and Eased treats every value but Linear as OutQuad; DOTween has
    /// many more.
    /// </summary>
    public enum Ease { Linear, OutQuad }

    public abstract class Tween
    {
        internal float duration;
        internal float elapsed;
        internal bool started;
        internal bool killed;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal UnityEngine.Object target;

        internal abstract void Begin();
        internal abstract void Apply(float t);

        internal float Eased(float t)
        {
            return ease == Ease.Linear ? t : 1 - (1 - t) * (1 - t);
        }
    }

    public abstract class Tweener : Tween { }

    public static class DOTween
    {
        private static readonly List<Tween> s_tweens = new List<Tween>();

        static DOTween()
        {
            EngineLoop.onUpdate += Update;
            EngineLoop.onReset += () => s_tweens.Clear();
        }

        internal static void Add(Tween t) { s_tweens.Add(t); }

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return new TweenerCore<float, float, FloatOptions>(() => getter(), v => setter(v), endValue, duration, (a, b, t) => a + (b - a) * t);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return new TweenerCore<Vector3, Vector3, VectorOptions>(() => getter(), v => setter(v), endValue, duration, Vector3.Lerp);
        }

        /// <summary>A whole-number tween: the getter's value is rounded, and so is each step.</summary>
        public static TweenerCore<int, int, NoOptions> To(DOGetter<double> getter, DOSetter<int> setter, double endValue, float duration)
        {
            return new TweenerCore<int, int, NoOptions>(() => (int)Math.Round(getter()), setter.Invoke, (int)Math.Round(endValue), duration,
                (a, b, t) => (int)Math.Round(a + (b - a) * (double)t));
        }

        private static void Update()
        {
            foreach (Tween t in s_tweens.ToArray())
            {
                if (t.killed) continue;
                if ((object)t.target != null && t.target == null) { t.killed = true; continue; }
                try
                {
                    if (!t.started) { t.started = true; t.Begin(); }
                    else t.elapsed += Time.deltaTime;
                    float p = t.duration <= 0 ? 1 : Math.Min(1, t.elapsed / t.duration);
                    t.Apply(t.Eased(p));
                    if (p < 1) continue;
                    t.killed = true;
                    t.onComplete?.Invoke();
                }
                catch (Exception e)
                {
                    t.killed = true;
                    Debug.LogWarning("DOTween safe mode killed a tween: " + e.Message);
                }
            }
            s_tweens.RemoveAll(t => t.killed);
        }

        internal static void Kill(Tween t)
        {
            t.killed = true;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }
    }

    /// <summary>
    /// A true complete is ignored in this stub: the tween just stops where it is, with no
    /// OnComplete. DOTween would instead jump the tween to its end value and fire OnComplete.
    /// </summary>
    public static class TweenExtensions
    {
        /// <summary>Stops the tween where it is; only false (no completion) is asked for.</summary>
        public static void Kill(this Tween t, bool complete = false) { DOTween.Kill(t); }
    }

    public static class ShortcutExtensions
    {
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            var t = DOTween.To(() => target.localPosition, v => target.localPosition = v, endValue, duration);
            t.target = target;
            return t;
        }

        /// <summary>Turns to the end angles by the shortest way round each axis.</summary>
        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            var t = new TweenerCore<Quaternion, Vector3, QuaternionOptions>(() => target.localRotation.eulerAngles,
                v => target.localRotation = Quaternion.Euler(v), endValue, duration,
                (a, b, p) => new Vector3(Angle(a.x, b.x, p), Angle(a.y, b.y, p), Angle(a.z, b.z, p)));
            t.target = target;
            return t;
        }

        private static float Angle(float from, float to, float t)
        {
            float d = ((to - from) % 360 + 540) % 360 - 180;
            return from + d * t;
        }
    }
}
