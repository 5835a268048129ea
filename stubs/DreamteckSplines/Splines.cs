// Stand-in for Dreamteck Splines: the spline components as data.
using UnityEngine;

namespace Dreamteck.Splines
{
    public partial struct SplinePoint
    {
        public Vector3 position;
    }

    public partial class SplineComputer : MonoBehaviour
    {
    }

    public partial class SplineFollower : MonoBehaviour
    {
        public SplineComputer spline;
    }
}
