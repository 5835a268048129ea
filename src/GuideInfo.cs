using UnityEngine;
using UnityEngine.Playables;
using Cinemachine;

/// <summary>
/// Scene references for a guided sequence: its timeline director and start and end cameras.
/// </summary>
public class GuideInfo : MonoBehaviour
{
    public PlayableDirector director;
    public CinemachineVirtualCamera StartingCamera;
    public CinemachineVirtualCamera EndCamera;
    public CharacterRenderer CharacterRenderer;
}
