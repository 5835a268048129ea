using UnityEngine;

public class Collectable : MonoBehaviour
{
    public Enums.LaneObjectType type;
    public GameObject model;

    /// <summary>
    /// Public but hidden in the inspector, so only code sets it.
    /// </summary>
    [HideInInspector]
    public int value;
    private GameObject duplicateModel;
    private float attractedTime;
    float elapse;

    AnimationCurve yCurve;

    /// <summary>
    /// A separate field from the inherited lowercase transform.
    /// </summary>
    Transform Transform;
    bool isAtrractedToMagnet;
    public bool IsAnimating => isAtrractedToMagnet;
    Transform mainCharacterTranform;

    public void Awake()
    {
    }

    void OnEnable()
    {
    }

    void Update()
    {
    }

    public void GiveReward()
    {
    }

    /// <summary>
    /// The parameter hides the type field of the same name, so inside this method type refers to
    /// the argument.
    /// </summary>
    GeneralConfigsAsset.CollectableInfo FindCollectableInfoOfType(Enums.LaneObjectType type)
    {
        return default(GeneralConfigsAsset.CollectableInfo);
    }

    /// <summary>
    /// Paired with DisableDoubleReward.
    /// </summary>
    public void EnableDoubleReward()
    {
    }

    public void DisableDoubleReward()
    {
    }

    /// <summary>
    /// The parameter hides the inherited transform inside this method.
    /// </summary>
    public void AttractedToMagnet(Transform transform)
    {
    }
}
