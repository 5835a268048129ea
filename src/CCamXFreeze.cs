/*
 * Cinemachine extension carrying an x position, m_XPosition, for its post-pipeline-stage callback;
 * the attributes hide it from the component menu, run it in edit mode and keep play-mode edits.
 */
using Cinemachine;
using UnityEngine;

[AddComponentMenu("")]
[ExecuteInEditMode]
[SaveDuringPlay]
public class CCamXFreeze : CinemachineExtension
{
    [Tooltip("Will override default x value for rail piece.")]
    public float m_XPosition;

    protected override void PostPipelineStageCallback(CinemachineVirtualCameraBase vcam,
        CinemachineCore.Stage stage, ref CameraState state, float deltaTime)
    {
    }
}
