using UnityEngine;
public class BossFightObstacle : MonoBehaviour
{
    // Dropped from the boss, the trap falls onto the track, where it stands in its lane as an obstacle.
    private void Update()
    {
        Vector3 position = transform.position;
        if (position.y > 0f)
            transform.position = new Vector3(position.x, Mathf.MoveTowards(position.y, 0f, 8f * Time.deltaTime), position.z);
    }

    // It starts at the boss's height.
    public void Active()
    {
        transform.position += Vector3.up * 3f;
    }

    /// <summary>
    /// Unity calls this only when a trigger collider and a Rigidbody are involved.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
    }

    public Enums.LaneObjectType type;

}
