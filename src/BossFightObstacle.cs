using UnityEngine;
public class BossFightObstacle : MonoBehaviour
{
    private void Update()
    {
    }

    public void Active()
    {
    }

    /// <summary>
    /// Unity calls this only when a trigger collider and a Rigidbody are involved.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
    }

    public Enums.LaneObjectType type;

}
