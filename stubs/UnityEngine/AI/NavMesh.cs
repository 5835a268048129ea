// Stand-in for UnityEngine.AI (headless): NavMesh queries (no baked navigation mesh here: nothing is found) and the built-in area names.
using System;

namespace UnityEngine.AI
{
    public static partial class NavMesh
    {
        static readonly string[] areas = { "Walkable", "Not Walkable", "Jump" };

        public static int GetAreaFromName(string areaName) => Array.IndexOf(areas, areaName);

        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit { position = Vector3.positiveInfinity, distance = float.PositiveInfinity };
            return false;
        }
    }

    public partial struct NavMeshHit
    {
        public Vector3 position { get; set; }
        public float distance { get; set; }
    }
}
