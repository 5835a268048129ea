using UnityEngine;

namespace Prirarix.GhostData
{
    /// <summary>
    /// A ghost's position at a point of its run.
    /// </summary>
    public struct GhostPositionEntry
    {
        public Vector3 pos;
        public int timestampMicros;
    }
}
