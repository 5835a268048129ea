using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What a spawned track piece holds: its obstacles, from which side each one hits the player,
/// and the parameters of a predefined ramp run.
/// </summary>
public class ObjectSpawnData : MonoBehaviour
{
    public enum CollionDirection
    {
        Forward,
        Side,
        Top
    }

    [System.Serializable]
    public class Obstacle
    {
        public Transform TransformInstantiated;
        public CollionDirection PlayerCollionDirection;
        public int Layer;
    }

    public List<Obstacle> ObstacleData = new List<Obstacle>();
    public int[] Params;

    public bool CheckPreDefinedRampevent()
    {
        return Params != null && Params.Length > 0;
    }
}
