/*
 * Holds settings for driving one blend shape on a SkinnedMeshRenderer from a chosen local position
 * or rotation axis of a bone, between a minimum and maximum value, and updates in the editor as
 * well as in play mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BlendShapeDriver : MonoBehaviour
{
    public enum DriveMode
    {
        LocalPositionZ,
        LocalPositionY,
        LocalPositionX,
        LocalRotationZ,
        LocalRotationY,
        LocalRotationX
    }

    public DriveMode driveMode;

    public Transform bone;
    public int shapeIndex;

    public float minValue;
    public float maxValue;

    public float debug;

    private SkinnedMeshRenderer smr;

    void Awake()
    {
        
    }

    void Update()
    {
        
    }
}
