using UnityEngine;

/// <summary>
/// Menu progress view; holds the earth and space lerps that CameraController picks up.
/// </summary>
public partial class MenuProgressUI : MonoBehaviour
{
    public TransformLerp earthPreparationLerp;
    public TransformLerp spacePreparationLerp;
    public TransformLerp earthMovementLerp;
}
