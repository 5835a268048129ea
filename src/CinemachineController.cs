/*
 * A Unity component that holds a camera transform, two Cinemachine virtual cameras, a timeline
 * PlayableDirector, a background MeshRenderer with a set of textures, an unsaved material and a
 * current image index.
 */
using UnityEngine;
using Cinemachine;
using UnityEngine.Playables;

public class CinemachineController : MonoBehaviour
{
    public Transform CinemachineCamera;
    public CinemachineVirtualCamera CinemachineVirtualCamOne;
    public CinemachineVirtualCamera CinemachineVirtualCamTwo;
    public PlayableDirector TimelineDirector;
    public MeshRenderer BGEffectRenderer;
    public Texture[] BGImages;

    [System.NonSerialized]
    public Material BGEffectMat;

    private int CurrentBGImageIndex;

    private void Awake()
    {

    }

    private void Start()
    {

    }
}
