using UnityEngine;

/// <summary>
/// The parts of a racer's character model: bones the carried objects hang on, the renderers that take
/// the outline material, the carried bag and jetpack, and the animator.
/// </summary>
public partial class PlayerSpeedyCharacterParts : MonoBehaviour
{
    public Transform rootUpperBody;
    public Transform rootBag;
    public SkinnedMeshRenderer skinnedMeshRenderer;
    public SkinnedMeshRenderer[] skinnedMeshRenderers;
    public GameObject[] leftGliderSkinnedObjects;
    public GameObject[] rightGliderSkinnedObjects;
    public GameObject[] skateboardSkinnedObjects;
    public GameObject[] glidersSkinnedObjects;
    [System.NonSerialized] public PlayerSpeedyPresentBag presentBag;
    [System.NonSerialized] public PlayerSpeedyJetpack jetpack;
    [System.NonSerialized] public Animator animator;
    [System.NonSerialized] public Prirarix.Input.ID lastEvent;

    /// <summary>
    /// The character plays the event's animation (a trigger of the event's name).
    /// </summary>
    public void OnEvent(Prirarix.Input.ID id)
    {
        lastEvent = id;
        if (animator != null)
            animator.SetTrigger(id.ToString());
    }

    public void InitializeAnimator()
    {
        animator = GetComponentInChildren<Animator>();
    }
}
