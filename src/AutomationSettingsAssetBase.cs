/*
 * Settings asset for automated test runs. It sets what to do on error, the range of test cases to
 * run and how the frame rate is forced or randomised. It also sets whether artificial main-thread
 * freezes are used and their duration and cooldown ranges.
 */
using UnityEngine;

[CreateAssetMenu(menuName = "ScriptableObjects/Utilities/AutomationSettings")]
public class AutomationSettingsAssetBase : ScriptableObject
{
    public enum BehaviourOnError
    {
        Quit,
        Pause,
        PauseAndLogState,
        LogStateAndTryRecover,
        Custom
    }
    public BehaviourOnError behaviourOnError = BehaviourOnError.LogStateAndTryRecover;

    [Header("Automation")]
    public int automationTestCaseMin;
    public int automationTestCaseMax;

    [Range(0, 400)]
    [Tooltip("0 = free frame rate.")]
    public int forceFPS = 0;
    [Tooltip("Controls FPS throttle, if this is turned off, the game will instead " +
        "run at only the minimum achievable frame rate when forceFPS config " +
        "is set to automation.")]
    [MinMax(0, 400)]
    public RangedInt randomFPS = new RangedInt(25, 90);
    /// <summary>
    /// Runtime-only flag, kept out of the asset so its value is never saved.
    /// </summary>
    [System.NonSerialized] public bool fpsLimitEnforced;

    public bool useMainThreadFreezes;
    /// <summary>
    /// Defaults to 0 to 0 seconds, so freezes last no time until the range is widened.
    /// </summary>
    [MinMax(0.0f, 5.0f)] public RangedFloat mainThreadFreezeDuration = new RangedFloat(0, 0);
    [MinMax(0.0f, 10.0f)] public RangedFloat mainThreadFreezeCooldown = new RangedFloat(CONST.TEST_FREEZE_MAIN_THREAD_COOLDOWN.x, CONST.TEST_FREEZE_MAIN_THREAD_COOLDOWN.y);
    [System.NonSerialized] private float mainThreadFreezeCounter = 0;
}
