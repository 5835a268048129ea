// Stand-in for LeanTween: tweens advance on the frame loop in a hidden ~LeanTween component (LTEvent and LeanProp are in src).
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { notUsed, linear, easeInBack, easeOutBounce }

public partial class LTDescr
{
    static int nextId;
    public int id = ++nextId;
    public Vector3 from, to;
    internal GameObject target;
    internal float delay, time, passed;
    internal LeanTweenType tweenType = LeanTweenType.linear;
    internal Func<Action<float>> init;
    internal Action<float> apply;
    internal Action onComplete;
    internal bool done;

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    public LTDescr setEase(LeanTweenType easeType)
    {
        tweenType = easeType;
        return this;
    }

    static float Ease(LeanTweenType type, float t)
    {
        switch (type)
        {
            case LeanTweenType.easeInBack: return t * t * (2.70158f * t - 1.70158f);
            case LeanTweenType.easeOutBounce:
                if (t < 1f / 2.75f) return 7.5625f * t * t;
                if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
                if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
                t -= 2.625f / 2.75f;
                return 7.5625f * t * t + 0.984375f;
            default: return t;
        }
    }

    // False once the tween is over.
    internal bool Advance(float dt)
    {
        if (done) return false;
        if (target is object && target == null) { done = true; return false; }
        passed += dt;
        if (passed + 1e-5f < delay) return true;
        if (apply == null && init != null) apply = init();
        float t = time <= 0f ? 1f : Mathf.Clamp01((passed - delay + 1e-5f) / time);
        apply?.Invoke(Ease(tweenType, t));
        if (t < 1f) return true;
        done = true;
        onComplete?.Invoke();
        return false;
    }
}

public partial class LTSeq
{
}

public partial class LeanTween : MonoBehaviour
{
    static LeanTween instance;
    readonly List<LTDescr> tweens = new List<LTDescr>();

    /// <summary>
    /// Tweens go into an unbounded list; LeanTween itself preallocates a fixed pool (400 by
    /// default) and reports an error when it runs out.
    /// </summary>
    static LTDescr Add(GameObject target, float time, Func<Action<float>> init)
    {
        if (instance == null)
        {
            var go = new GameObject("~LeanTween");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<LeanTween>();
        }
        var d = new LTDescr { target = target, time = time, init = init };
        instance.tweens.Add(d);
        return d;
    }

    public static LTDescr alphaCanvas(CanvasGroup canvasGroup, float to, float time)
    {
        var d = Add(canvasGroup.gameObject, time, null);
        d.to = new Vector3(to, 0f, 0f);
        d.init = () =>
        {
            d.from = new Vector3(canvasGroup.alpha, 0f, 0f);
            return t => canvasGroup.alpha = Mathf.LerpUnclamped(d.from.x, d.to.x, t);
        };
        return d;
    }

    public static LTDescr moveY(RectTransform rectTrans, float to, float time)
    {
        var d = Add(rectTrans.gameObject, time, null);
        d.to = new Vector3(to, 0f, 0f);
        d.init = () =>
        {
            d.from = new Vector3(rectTrans.anchoredPosition.y, 0f, 0f);
            return t =>
            {
                Vector2 p = rectTrans.anchoredPosition;
                p.y = Mathf.LerpUnclamped(d.from.x, d.to.x, t);
                rectTrans.anchoredPosition = p;
            };
        };
        return d;
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        var d = Add(gameObject, time, null);
        d.to = to;
        d.init = () =>
        {
            d.from = gameObject.transform.localScale;
            return t => gameObject.transform.localScale = Vector3.LerpUnclamped(d.from, d.to, t);
        };
        return d;
    }

    public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time)
    {
        var d = Add(gameObject, time, null);
        d.from = new Vector3(from, 0f, 0f);
        d.to = new Vector3(to, 0f, 0f);
        d.init = () => t => callOnUpdate(Mathf.LerpUnclamped(d.from.x, d.to.x, t));
        return d;
    }

    public static LTDescr delayedCall(float delayTime, Action callback)
    {
        var d = Add(null, 0f, null);
        d.delay = delayTime;
        d.onComplete = callback;
        return d;
    }

    public static void cancel(int uniqueId)
    {
        if (instance == null) return;
        foreach (var d in instance.tweens)
            if (d.id == uniqueId) d.done = true;
    }

    public static void cancel(GameObject gameObject)
    {
        if (instance == null) return;
        foreach (var d in instance.tweens)
            if (d.target == gameObject) d.done = true;
    }

    void Update()
    {
        foreach (var d in tweens.ToArray())
        {
            bool alive;
            // A tween that throws is logged and dropped while the others keep running; LeanTween
            // does not catch exceptions from tween callbacks.
            try { alive = d.Advance(Time.deltaTime); }
            catch (Exception e) { alive = false; d.done = true; Debug.LogException(e); }
            if (!alive) tweens.Remove(d);
        }
    }

    void OnDestroy()
    {
        tweens.Clear();
        if (instance == this) instance = null;
    }
}
