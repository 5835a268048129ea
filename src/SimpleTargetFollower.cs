/*
 * Copies the chosen axes of Target's position onto this object after all Update calls each frame;
 * other axes keep their value.
 */
using UnityEngine;

public class SimpleTargetFollower : MonoBehaviour
{
    public bool FollowX;
    public bool FollowY;
    public bool FollowZ;
    public Transform Target;

    private void LateUpdate()
    {
        transform.position = new Vector3(FollowX ? Target.position.x : transform.position.x,
            FollowY ? Target.position.y : transform.position.y,
            FollowZ ? Target.position.z : transform.position.z);
    }
}
