// Stand-in for UnityEngine (headless): AnimationCurve, Keyframe (cubic Hermite between keys, clamped ends).
using System;
namespace UnityEngine
{
    [Serializable]
    public partial struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = 0f; outTangent = 0f; }
        public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
    }
    [Serializable]
    public partial class AnimationCurve
    {
        [SerializeField] Keyframe[] m_Curve; // named as Unity serialises it, so a data file can hold a curve
        public AnimationCurve(params Keyframe[] keys) { m_Curve = keys ?? new Keyframe[0]; Sort(); }
        public AnimationCurve() { m_Curve = new Keyframe[0]; }
        public Keyframe[] keys { get => (Keyframe[])m_Curve.Clone(); set { m_Curve = (Keyframe[])(value ?? new Keyframe[0]).Clone(); Sort(); } }
        public int length => m_Curve.Length;
        void Sort() => Array.Sort(m_Curve, (a, b) => a.time.CompareTo(b.time));
        public float Evaluate(float t)
        {
            int n = m_Curve.Length;
            if (n == 0) return 0f;
            // Outside the key range this stub always returns the first or last key's value.
            // Unity's AnimationCurve also has preWrapMode and postWrapMode settings, such as Loop
            // or PingPong, which this stub does not have.
            if (t <= m_Curve[0].time) return m_Curve[0].value;
            if (t >= m_Curve[n - 1].time) return m_Curve[n - 1].value;
            int i = 0; while (i < n - 2 && t >= m_Curve[i + 1].time) i++;
            Keyframe a = m_Curve[i], b = m_Curve[i + 1];
            float dt = b.time - a.time;
            if (dt <= 0f) return b.value;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value;
            float s = (t - a.time) / dt, s2 = s * s, s3 = s2 * s;
            return (2f * s3 - 3f * s2 + 1f) * a.value + (s3 - 2f * s2 + s) * dt * a.outTangent + (-2f * s3 + 3f * s2) * b.value + (s3 - s2) * dt * b.inTangent;
        }
        public static AnimationCurve Linear(float t0, float v0, float t1, float v1)
        {
            // When t0 equals t1, this stub keeps two keys at the same time with flat tangents,
            // whereas Unity builds a curve with a single key holding v0.
            float k = t1 == t0 ? 0f : (v1 - v0) / (t1 - t0);
            return new AnimationCurve(new Keyframe(t0, v0, 0f, k), new Keyframe(t1, v1, k, 0f));
        }
    }
}
