/*
 * Lane-change record holding an x position and a signed lane value.
 */
using UnityEngine;

namespace Prirarix.GhostData
{
    public struct LaneChangeData
    {
        /// <summary>
        /// Five bytes: a 4-byte float plus one sbyte.
        /// </summary>
        public const sbyte Size = sizeof(float) +
            sizeof(sbyte);

        public float posX;
        public sbyte reqLane;

        public LaneChangeData(float posX, sbyte lane)
        {
            this.posX = posX;
            reqLane = lane;
        }

        /// <summary>
        /// Stores internalEvent in reqLane and from in posX.
        /// </summary>
        public LaneChangeData(sbyte internalEvent, float from, float to)
        {
            posX = from;
            reqLane = internalEvent;
        }

        public override string ToString()
        {
            return $"LaneChangeData(posX: {posX}, reqLane: {reqLane})";
        }
    }
}
