// Stand-in for DOTween (DG.Tweening): tweens advance on the frame loop, in a hidden [DOTween] component's Update.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// Only these eight of DOTween's many eases exist in this stub.
    /// </summary>
    public enum Ease { Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad }

    public abstract partial class Tween
    {
        internal object target;
        internal float delay, duration, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal bool active = true, started;

        internal abstract void Startup();
        internal abstract void Apply(float eased);

        /// <summary>
        /// Any ease without a case here, Unset included, runs linear.
        /// </summary>
        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.InSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
                case Ease.OutSine: return Mathf.Sin(t * Mathf.PI / 2f);
                case Ease.InOutSine: return -(Mathf.Cos(Mathf.PI * t) - 1f) / 2f;
                case Ease.InQuad: return t * t;
                case Ease.OutQuad: return -t * (t - 2f);
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
                default: return t;
            }
        }

        // False once the tween is over.
        internal bool Advance(float dt)
        {
            if (!active) return false;
            if (target is UnityEngine.Object o && o == null) { active = false; return false; }
            elapsed += dt;
            if (elapsed + 1e-5f < delay) return true;
            if (!started) { started = true; Startup(); }
            float t = duration <= 0f ? 1f : Mathf.Clamp01((elapsed - delay + 1e-5f) / duration);
            Apply(Evaluate(ease, t));
            if (t < 1f) return true;
            Complete();
            return false;
        }

        internal void Complete()
        {
            active = false;
            onComplete?.Invoke();
        }
    }

    public partial class Tweener : Tween
    {
        readonly Func<Action<float>> startup;
        Action<float> apply;

        internal Tweener(object target, float duration, Func<Action<float>> startup)
        {
            this.target = target;
            this.duration = duration;
            this.startup = startup;
            Core.DOTweenComponent.Add(this);
        }

        internal override void Startup() => apply = startup();

        internal override void Apply(float eased)
        {
            if (!started) { started = true; Startup(); }
            apply(eased);
        }
    }

    public static partial class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 from = target.localScale;
                return t => target.localScale = Vector3.LerpUnclamped(from, endValue, t);
            });
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                float from = target.alpha;
                return t => target.alpha = Mathf.LerpUnclamped(from, endValue, t);
            });
        }

        public static int DOKill(this Component target, bool complete = false) => Core.DOTweenComponent.Kill(target, complete);
    }

    public static partial class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }
}

namespace DG.Tweening.Core
{
    public partial class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent instance;
        readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            if (instance == null)
            {
                var go = new GameObject("[DOTween]");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<DOTweenComponent>();
            }
            instance.tweens.Add(t);
        }

        internal static int Kill(object target, bool complete)
        {
            if (instance == null) return 0;
            int n = 0;
            foreach (var t in instance.tweens.ToArray())
            {
                if (!t.active || !ReferenceEquals(t.target, target)) continue;
                instance.tweens.Remove(t);
                n++;
                if (!complete) { t.active = false; continue; }
                t.Apply(1f);
                t.Complete();
            }
            return n;
        }

        void Update()
        {
            foreach (var t in tweens.ToArray())
            {
                bool alive;
                try { alive = t.Advance(Time.deltaTime); }
                catch (Exception e) { alive = false; t.active = false; Debug.LogException(e); }
                if (!alive) tweens.Remove(t);
            }
        }

        void OnDestroy()
        {
            tweens.Clear();
            if (instance == this) instance = null;
        }
    }
}
