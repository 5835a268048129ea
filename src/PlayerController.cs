using System;
using System.Collections.Generic;
using Dreamteck.Splines;
using UnityEngine;

/// <summary>
/// The player's run state that the skills read and change: speed, whether a jump is possible, the bonus
/// effects on obstacle hits, the runner's coin layer and spline, and queued UI events.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public enum BonusEffectType
    {
        XMULTIPLIER_1POINT5,
        XADD_50,
        XADD_250,
        COMBO_3_4_5_X5,
        COMBO_6_7_8_X4,
        COMBO_9_10_X3
    }

    [Serializable]
    public class RunnerInfo
    {
        public LayerMask CoinLayer;
        public SplineComputer Spline;
    }

    public static PlayerController Instance;

    public RunnerInfo Runner;
    public float RunSpeed;
    [NonSerialized] public bool CanJump = true;
    [NonSerialized] public List<BonusEffectType> obstacleBonusEffects = new List<BonusEffectType>();
    [NonSerialized] public List<Enums.BlockProperty> removedObstacleProperties = new List<Enums.BlockProperty>();
    public event Action<Enums.PlayerEvent, int> PlayerEventAnnounced;
    readonly Queue<Action> uiEvents = new Queue<Action>();

    void Awake()
    {
        Instance = this;
    }

    void Update()
    {
        while (uiEvents.Count > 0)
        {
            uiEvents.Dequeue()();
        }
    }

    public void AnnounceEvent(Enums.PlayerEvent playerEvent)
    {
        AddCustomEvent(playerEvent, 0);
    }

    public void AddCustomEvent(Enums.PlayerEvent playerEvent, int value)
    {
        PlayerEventAnnounced?.Invoke(playerEvent, value);
    }

    public void AddObstacleBonusEffect(BonusEffectType effect)
    {
        obstacleBonusEffects.Add(effect);
    }

    public void RemoveObstacleBonusEffect(BonusEffectType effect)
    {
        obstacleBonusEffects.Remove(effect);
    }

    /// <summary>
    /// Obstacles of blocks with this property are taken out (remove) or put back.
    /// </summary>
    public void RemoveObstaclesBaseOnBlockProperty(Enums.BlockProperty property, bool remove)
    {
        removedObstacleProperties.Remove(property);
        if (remove)
        {
            removedObstacleProperties.Add(property);
        }
    }

    /// <summary>
    /// UI work queued from effects; it runs in the next Update.
    /// </summary>
    public void AddUIEvent(Action uiEvent)
    {
        uiEvents.Enqueue(uiEvent);
    }
}
