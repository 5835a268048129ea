/*
 * Each frame, after updates, puts this object at x 0, target height plus 4, unchanged z.
 */
using UnityEngine;

public class CenterOnTarget : MonoBehaviour
{
    public Transform Target;
    void LateUpdate()
    {
        if (Target == null) return;
        transform.position = new Vector3(0, Target.position.y + 4, transform.position.z);
    }

    public void SetTarget(Transform target) => Target = target;
}
