/*
 * Rotates the object each frame about Axis in local space, scaled by RotationSpeed and frame time;
 * a speed of zero skips the rotation.
 */
using UnityEngine;
#pragma warning disable 0649

public class Rotator : MonoBehaviour
{
    public Vector3 Axis = new Vector3(0,0,1);
    public float RotationSpeed;

    void Update()
    {
        if (RotationSpeed == 0)
        {
            return;
        }

        this.transform.Rotate(Axis *  Time.deltaTime * RotationSpeed, Space.Self);
    }
}
