using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Picks random points on the map floor, around its centre at the world origin.
/// </summary>
public class RandomObstacleMover : MonoBehaviour
{
    /// <summary>
    /// Up to count random points within maxDistanceToCenter of the centre; with avoidObstacles a point
    /// touching a collider is not valid and another is tried, a few times per point.
    /// </summary>
    public static List<Vector3> GetValidPointsInMap(int count, bool avoidObstacles, float maxDistanceToCenter = 10f)
    {
        var points = new List<Vector3>(count);
        for (int tries = 0; points.Count < count && tries < count * 10; tries++)
        {
            Vector2 p = Random.insideUnitCircle * maxDistanceToCenter;
            var point = new Vector3(p.x, 0f, p.y);
            if (avoidObstacles && Physics.OverlapSphere(point, 0.5f).Length > 0) continue;
            points.Add(point);
        }
        return points;
    }
}
