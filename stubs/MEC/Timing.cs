// Stand-in for More Effective Coroutines (MEC): Timing runs IEnumerator<float> coroutines on the frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MEC
{
    public enum Segment { Invalid = -1, Update, FixedUpdate, LateUpdate, SlowUpdate, RealtimeUpdate }

    public partial struct CoroutineHandle
    {
        internal readonly int Key;
        internal CoroutineHandle(int key) { Key = key; }
        public bool IsRunning => Timing.IsRunning(this);
    }

    // A yielded float is the LocalTime at which the coroutine resumes; NaN hands over a wait condition.
    public partial class Timing : MonoBehaviour
    {
        sealed class Routine
        {
            public int Key;
            public IEnumerator<float> Body;
            public Segment Segment;
            public string Tag;
            public float ResumeAt;
            public Func<bool> Waiting;
        }

        const float SlowUpdateTime = 1f / 7f;
        static Timing instance;
        static int nextKey;
        static Func<bool> pendingWait;

        readonly Dictionary<int, Routine> running = new Dictionary<int, Routine>();
        readonly List<Routine> order = new List<Routine>();
        readonly double[] localTimes = new double[5];
        readonly float[] deltaTimes = new float[5];
        float slowWait;
        Segment current = Segment.Update;

        public static float WaitForOneFrame => float.NegativeInfinity;
        public static float LocalTime => (float)Instance.localTimes[(int)Instance.current];
        public static float DeltaTime => Instance.deltaTimes[(int)Instance.current];

        public static Timing Instance
        {
            get
            {
                if (instance == null)
                {
                    var go = new GameObject("Timing Controller");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<Timing>();
                }
                return instance;
            }
        }

        public static CoroutineHandle RunCoroutine(IEnumerator<float> coroutine) => Instance.Run(coroutine, Segment.Update, null);
        public static CoroutineHandle RunCoroutine(IEnumerator<float> coroutine, Segment segment) => Instance.Run(coroutine, segment, null);
        public static CoroutineHandle RunCoroutine(IEnumerator<float> coroutine, string tag) => Instance.Run(coroutine, Segment.Update, tag);
        public static CoroutineHandle RunCoroutine(IEnumerator<float> coroutine, Segment segment, string tag) => Instance.Run(coroutine, segment, tag);

        public static CoroutineHandle CallDelayed(float delay, Action action) => RunCoroutine(Delayed(delay, action));

        static IEnumerator<float> Delayed(float delay, Action action)
        {
            yield return WaitForSeconds(delay);
            action();
        }

        public static float WaitForSeconds(float waitTime) => LocalTime + (float.IsNaN(waitTime) ? 0f : waitTime);

        public static float WaitUntilTrue(Func<bool> evaluatorFunc) => Wait(evaluatorFunc);
        public static float WaitUntilFalse(Func<bool> evaluatorFunc) => Wait(() => !evaluatorFunc());

        static float Wait(Func<bool> until)
        {
            pendingWait = until;
            return float.NaN;
        }

        public static bool IsRunning(CoroutineHandle handle) => instance != null && instance.running.ContainsKey(handle.Key);

        /// <summary>
        /// Called with no handles, this kills nothing and returns 0, whereas MEC's parameterless
        /// KillCoroutines() kills every coroutine.
        /// </summary>
        public static int KillCoroutines(params CoroutineHandle[] handles)
        {
            if (instance == null) return 0;
            int killed = 0;
            foreach (var h in handles)
                if (instance.running.TryGetValue(h.Key, out var r)) { instance.Kill(r); killed++; }
            return killed;
        }

        public static int KillCoroutines(string tag)
        {
            if (instance == null) return 0;
            int killed = 0;
            foreach (var r in instance.order.ToArray())
                if (r.Tag == tag && instance.running.ContainsKey(r.Key)) { instance.Kill(r); killed++; }
            return killed;
        }

        CoroutineHandle Run(IEnumerator<float> body, Segment segment, string tag)
        {
            if (body == null) return default;
            var r = new Routine { Key = ++nextKey, Body = body, Segment = segment, Tag = tag };
            running.Add(r.Key, r);
            order.Add(r);
            var was = current;
            current = segment;
            Step(r);
            current = was;
            return new CoroutineHandle(r.Key);
        }

        void Kill(Routine r)
        {
            running.Remove(r.Key);
            order.Remove(r);
        }

        void Step(Routine r)
        {
            try
            {
                pendingWait = null;
                if (!r.Body.MoveNext()) { Kill(r); return; }
                float next = r.Body.Current;
                if (float.IsNaN(next))
                {
                    r.Waiting = pendingWait;
                    r.ResumeAt = float.NegativeInfinity;
                }
                else r.ResumeAt = next;
            }
            catch (Exception e)
            {
                Kill(r);
                Debug.LogException(e);
            }
            finally { pendingWait = null; }
        }

        void Advance(Segment segment, float delta)
        {
            localTimes[(int)segment] += delta;
            deltaTimes[(int)segment] = delta;
            var was = current;
            current = segment;
            foreach (var r in order.ToArray())
            {
                if (r.Segment != segment || !running.ContainsKey(r.Key)) continue;
                if (r.Waiting != null)
                {
                    bool done;
                    try { done = r.Waiting(); }
                    catch (Exception e) { Kill(r); Debug.LogException(e); continue; }
                    if (!done) continue;
                    r.Waiting = null;
                }
                else if (r.ResumeAt > localTimes[(int)segment] + 1e-5) continue;
                Step(r);
            }
            current = was;
        }

        void Update()
        {
            Advance(Segment.Update, Time.deltaTime);
            Advance(Segment.RealtimeUpdate, Time.unscaledDeltaTime);
            slowWait += Time.unscaledDeltaTime;
            if (slowWait >= SlowUpdateTime)
            {
                Advance(Segment.SlowUpdate, slowWait);
                slowWait = 0f;
            }
        }

        void FixedUpdate() => Advance(Segment.FixedUpdate, Time.fixedDeltaTime);

        void LateUpdate() => Advance(Segment.LateUpdate, Time.deltaTime);

        void OnDestroy()
        {
            running.Clear();
            order.Clear();
            if (instance == this) instance = null;
        }
    }
}
