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
        Transform = transform;
        yCurve = ResLoad.instance.GeneralConfigs.defaultPowerUpConfig.coinAttractCurve;
    }

    void OnEnable()
    {
        // Each time it shows up it is worth one and rests in its place.
        value = 1;
        isAtrractedToMagnet = false;
    }

    void Update()
    {
        // Attracted by the magnet, it closes in on the runner along yCurve and is taken when the curve ends.
        if (!isAtrractedToMagnet)
        {
            return;
        }
        elapse += Time.deltaTime;
        Transform.position = Vector3.Lerp(Transform.position, mainCharacterTranform.position + Vector3.up, yCurve.Evaluate(elapse));
        if (elapse >= attractedTime)
        {
            GiveReward();
        }
    }

    /// <summary>
    /// A coin adds its value to the run's coins on the HUD; a power-up goes to the player's skills.
    /// </summary>
    public void GiveReward()
    {
        LevelController level = LevelController.instance;
        if (type == Enums.LaneObjectType.Collectable_Coin)
        {
            level.coinCount += value;
            level.gameplayCanvas.UpdateCoinCountText(level.coinCount);
            AudioSystem.instance.playCoinCollecting();
            if (level.MissionTracker != null)
                level.MissionTracker.UpdateProgress(1f, MissionObjectiveType.COIN_COLLECTING);
        }
        else
        {
            level.playerSkills.AddSkill(type);
        }
        gameObject.SetActive(false);
    }

    /// <summary>
    /// The parameter hides the type field of the same name, so inside this method type refers to
    /// the argument.
    /// </summary>
    GeneralConfigsAsset.CollectableInfo FindCollectableInfoOfType(Enums.LaneObjectType type)
    {
        foreach (GeneralConfigsAsset.CollectableInfo info in ResLoad.instance.GeneralConfigs.multiplayerCollectables)
        {
            if (info.type == type)
            {
                return info;
            }
        }
        return default(GeneralConfigsAsset.CollectableInfo);
    }

    /// <summary>
    /// Paired with DisableDoubleReward.
    /// </summary>
    public void EnableDoubleReward()
    {
        value = 2;
        if (duplicateModel == null)
        {
            duplicateModel = Instantiate(model, model.transform.parent);
            duplicateModel.transform.localPosition = model.transform.localPosition + Vector3.up * 0.5f;
        }
    }

    public void DisableDoubleReward()
    {
        value = 1;
        Destroy(duplicateModel);
    }

    /// <summary>
    /// The parameter hides the inherited transform inside this method.
    /// </summary>
    public void AttractedToMagnet(Transform transform)
    {
        mainCharacterTranform = transform;
        attractedTime = yCurve.keys[yCurve.length - 1].time;
        elapse = 0f;
        isAtrractedToMagnet = true;
    }
}
