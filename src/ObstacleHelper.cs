using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The line and sphere search colliders that look ahead for obstacles; a front hit switches them off.
/// </summary>
public class ObstacleHelper : MonoBehaviour
{
    [System.Serializable]
    public class Search
    {
        public Collider MyCollider;
    }

    private static ObstacleHelper instance;

    public List<Search> LineSearchs = new List<Search>();
    public List<Search> SphereSearchs = new List<Search>();

    public static ObstacleHelper GetInstance()
    {
        if (instance == null)
        {
            instance = FindObjectOfType<ObstacleHelper>();
            if (instance == null)
                instance = new GameObject("ObstacleHelper").AddComponent<ObstacleHelper>();
        }
        return instance;
    }
}
