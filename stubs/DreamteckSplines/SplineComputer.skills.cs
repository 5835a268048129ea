// Stand-in for Dreamteck Splines: SplineComputer's control points (members PlayerSkills calls).
using UnityEngine;

namespace Dreamteck.Splines
{
    public partial class SplineComputer : MonoBehaviour
    {
        public SplinePoint[] points = new SplinePoint[0];

        public int pointCount => points.Length;

        public SplinePoint GetPoint(int index) => points[index];

        /// <summary>
        /// Stores the point only; the real SetPoint also rebuilds the spline.
        /// </summary>
        public void SetPoint(int index, SplinePoint point) => points[index] = point;

        public SplineComputer Clone()
        {
            SplineComputer clone = Instantiate(this);
            clone.points = (SplinePoint[])points.Clone();
            return clone;
        }
    }
}
