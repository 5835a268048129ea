using System;
using UnityEngine;

namespace Bezier
{
    /// <summary>
    /// Serialized point data stores these numbers, so keep each value fixed.
    /// </summary>
    public enum HandleStyle
    {
        Connected = 0,
        Broken = 1,
        None = 2,
    }

    [Serializable]
    public class BezierPointData
    {
        public HandleStyle handleStyle;
        public Vector3 position;
        public Vector3 handle1;
        public Vector3 handle2;

        public enum ControlMode
        {
            Linear,
            Handles,
        }

        // A point without handles makes its spans straight; otherwise its out handle is the tangent.
        public ControlMode controlMode => handleStyle == HandleStyle.None ? ControlMode.Linear : ControlMode.Handles;

        public Vector3 tangent => handle2;
    }
}
