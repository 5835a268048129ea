/*
 * Stores a spline as an ordered array of Bezier point data and finds positions along it, either as
 * a fraction of the whole length or as a distance from the first point. Each consecutive pair of
 * points forms one span, whose shape depends on the control modes of its two points. Span lengths
 * are approximated by summing chords, and RecalculateLength caches their total in _length, which
 * the percent lookup divides by. Adding, removing and swapping points do not refresh that cache,
 * so RecalculateLength must run after edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Bezier
{
    [CreateAssetMenu(menuName = "Prirarix/Spline/BezierCurveData")]
    public class BezierCurveData : ScriptableObject
    {
        /// <summary>
        /// A straight piece whose length and direction are stored fields set outside this class
        /// rather than derived from its end points.
        /// </summary>
        [Serializable]
        public class Segment
        {
            public Vector3 startPoint;
            public Vector3 endPoint;
            public float length;
            public Vector3 direction;
            public Vector3 GetPointFromDistance(float distance)
            {
                // Past the end the point continues along direction: with length 5 and distance 7
                // it returns endPoint + direction * 2. Below that, Vector3.Lerp clamps the ratio,
                // so a negative distance yields startPoint.
                if (distance > length)
                {
                    return endPoint + direction * (distance - length);
                }

                var ratio = distance / length;
                return Vector3.Lerp(startPoint, endPoint, ratio);
            }

            public Vector3 GetPointFromPercent(float percent)
            {
                // Unlike the distance lookup, values outside 0 to 1 throw instead of extrapolating
                // or clamping.
                if (percent < 0 || percent > 1)
                {
                    throw new ArgumentOutOfRangeException(nameof(percent));
                }

                var ratio = percent;
                return Vector3.Lerp(startPoint, endPoint, ratio);
            }
        }


        /// <summary>
        /// Consecutive pairs define spans, so n points give n - 1 spans.
        /// </summary>
        [SerializeField] public BezierPointData[] points;
        [SerializeField] public List<Segment> segments;
        [SerializeField] public int resolution = 10;
        [SerializeField] private bool _close;
        [SerializeField] private float _length;

        /// <summary>
        /// Raised by SetDirtyInternal, AddPoint, RemovePoint and RecalculateLength; nothing in this
        /// class clears it.
        /// </summary>
        public bool dirty { get; private set; }

        public void SetDirtyInternal()
        {
            dirty = true;
        }

        /// <summary>
        /// Index 0 stays in place, as does the last index in MovePointDown.
        /// </summary>
        public void MovePointUp(int index)
        {
            if (index > 0)
            {
                var point = points[index];
                points[index] = points[index - 1];
                points[index - 1] = point;
            }
        }

        public void MovePointDown(int index)
        {
            if (index < points.Length - 1)
            {
                var point = points[index];
                points[index] = points[index + 1];
                points[index + 1] = point;
            }
        }

        public bool close
        {
            get => _close;
            set => _close = value;
        }

        public float length
        {
            get
            {
                return _length;
            }
        }

        private void Awake()
        {
            RecalculateLength();
        }

        /// <summary>
        /// A null array becomes a one-element array; otherwise points is replaced by the array that
        /// Add returns.
        /// </summary>
        public void AddPoint(BezierPointData point)
        {
            if (points == null)
            {
                points = new BezierPointData[] { point };
            }
            else
            {
                points = points.Add(point);
            }

            dirty = true;
        }

        public void RemovePoint(BezierPointData point)
        {
            // Only the first matching entry is removed, because List.Remove stops at the first
            // match.
            if (points == null || !points.Contains(point))
                return;
            var list = new List<BezierPointData>(points);
            list.Remove(point);
            points = list.ToArray();
            dirty = true;
        }

        /// <summary>
        /// Accumulates each span's share of the cached total until it reaches targetPercent, then
        /// turns the remainder into a parameter within that span. With spans of 4 and 6 and a
        /// target of 0.7, the share reaches 0.4 and then 1.0, so pos = 0.3 and t = 0.3 * 10 / 6 =
        /// 0.5. If the target is never reached, the first point is returned.
        /// </summary>
        public Vector3 GetPointAtPercent(float targetPercent)
        {
            Vector3 eval = points[0].position;

            float totalEasedPercent = 0;
            float prevDistance = 0;
            for (int i = 0; i < points.Length - 1; i++)
            {
                var p1 = points[i];
                var p2 = points[i + 1];
                var distance = ApproximateLength(p1, p2);
                totalEasedPercent += distance / length;
                if (totalEasedPercent >= targetPercent)
                {
                    float pos = targetPercent - prevDistance / _length;
                    eval = GetPoint(p1, p2, (pos * _length) / distance);
                    break;
                }

                prevDistance = totalEasedPercent * length;
            }

            return eval;
        }


        /// <summary>
        /// Sums span lengths until the running total reaches the target, then uses leftover
        /// distance / span length as the curve parameter. With spans of 4 and 6 and a target of 7,
        /// pos = 3 and t = 0.5 on the second span. Targets past the end return the first point.
        /// </summary>
        public Vector3 GetPointAtDistance(float targetDistance)
        {
            if (targetDistance == 0)
            {
                return points[0].position;
            }

            float totalDistance = 0;
            Vector3 eval = points[0].position;
            float prevDistance = 0;
            for (int i = 0; i < points.Length - 1; i++)
            {
                var p1 = points[i];
                var p2 = points[i + 1];
                var distance = ApproximateLength(p1, p2);

                totalDistance += distance;
                if (totalDistance >= targetDistance)
                {
                    float pos = targetDistance - prevDistance;
                    Debug.Log(pos);
                    eval = GetPoint(p1, p2, pos / distance);
                    break;
                }

                prevDistance = totalDistance;
            }
            return eval;
        }

        /// <summary>
        /// Two Linear points give a line. One Linear point gives a quadratic whose control is the
        /// other point's position plus its tangent. Otherwise the result is a cubic with position
        /// plus tangent as each end's handle.
        /// </summary>
        public static Vector3 GetPoint(BezierPointData p1, BezierPointData p2, float t)
        {
            if (p1.controlMode == BezierPointData.ControlMode.Linear &&
                p2.controlMode == BezierPointData.ControlMode.Linear)
            {
                return GetLinearPoint(p1.position, p2.position, t);
            }

            if (p1.controlMode == BezierPointData.ControlMode.Linear &&
                p2.controlMode != BezierPointData.ControlMode.Linear)
            {
                return GetQuadraticCurvePoint(p1.position, p2.tangent + p2.position, p2.position, t);
            }

            if (p1.controlMode != BezierPointData.ControlMode.Linear &&
                p2.controlMode == BezierPointData.ControlMode.Linear)
            {
                return GetQuadraticCurvePoint(p1.position, p1.tangent + p1.position, p2.position, t);
            }

            return GetCubicCurvePoint(p1.position, p1.position + p1.tangent,
                p2.position + p2.tangent, p2.position, t);
        }

        public static Vector3 GetCubicCurvePoint(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4, float t)
        {
            // Clamping t means parameters outside 0 to 1 return the end points.
            t = Mathf.Clamp01(t);
            float oneMinusT = 1f - t;
            return oneMinusT * oneMinusT * oneMinusT * p1 +
                   3f * oneMinusT * oneMinusT * t * p2 +
                   3f * oneMinusT * t * t * p3 +
                   t * t * t * p4;
        }

        public static Vector3 GetQuadraticCurvePoint(Vector3 p1, Vector3 p2, Vector3 p3, float t)
        {
            t = Mathf.Clamp01(t);
            float oneMinusT = 1f - t;
            return oneMinusT * oneMinusT * p1 +
                   2f * oneMinusT * t * p2 +
                   t * t * p3;
        }

        public static Vector3 GetLinearPoint(Vector3 p1, Vector3 p2, float t)
        {
            t = Mathf.Clamp01(t);
            float oneMinusT = 1f - t;
            return oneMinusT * p1 + t * p2;
        }


        /// <summary>
        /// Sums the chords between points sampled every 1 / resolution, which gives 10 chords by
        /// default. Because GetPoint clamps t, a float step that overshoots 1 adds a zero-length
        /// chord.
        /// </summary>
        public float ApproximateLength(BezierPointData p1, BezierPointData p2, int resolution = 10)
        {
            float t = 0;
            Vector3 prev = p1.position;
            float dist = 0;
            while (t < 1)
            {
                t += 1f / resolution;
                var point = GetPoint(p1, p2, t);

                dist += Vector3.Distance(prev, point);
                prev = point;
            }

            return dist;
        }

        /// <summary>
        /// Evaluates a curve of any degree in Bernstein form, with n one less than the number of
        /// points. Three points give weights 1, 2, 1, which is the quadratic case. Unlike the
        /// fixed-degree evaluators, this method does not clamp t.
        /// </summary>
        public static Vector3 GetPoint(float t, params Vector3[] points)
        {
            if (points.Length == 0)
            {
                throw new ArgumentException("At least one point is required to evaluate", nameof(points));
            }

            int n = points.Length - 1;
            var point = Vector3.zero;
            for (int i = 0; i <= n; i++)
            {
                var coefficient = BinomialCoefficient(i, n);
                point += coefficient * Mathf.Pow(1 - t, n - i) * Mathf.Pow(t, i) * points[i];
            }

            return point;
        }

        /// <summary>
        /// A null array or one with fewer than two points leaves the length at 0.
        /// </summary>
        public void RecalculateLength()
        {
            dirty = true;
            _length = 0;
            for (int i = 0; points != null && i < points.Length - 1; i++)
            {
                _length += ApproximateLength(points[i], points[i + 1]);
            }
        }

        /// <summary>
        /// A closed spline ends at its first point.
        /// </summary>
        public Vector3 GetEndPosition()
        {
            return close ? points[0].position : points[points.Length - 1].position;
        }

        // Calculate the binomial coefficient (n choose i)
        private static int BinomialCoefficient(int i, int n)
        {
            // Integer division is exact because i!(n - i)! always divides n!.
            return Factoral(n) / (Factoral(i) * Factoral(n - i));
        }

        private static int Factoral(int i)
        {
            if (i == 1 || i == 0)
                return 1;
            return i * Factoral(i - 1);
        }
    }
}
