using UnityEngine;

/// <summary>
/// Game-wide values of the runner's skills. Where the general configs hold the same value it is read from
/// them; the rest are set by whoever configures the run.
/// </summary>
public static class General
{
    public class Balance
    {
        public float ExtraStaminaDelay;
        public float StaminaSecondsToFull => ResLoad.instance.GeneralConfigs.boosterInfo.staminaRegenTime;
        public float StaminaMax => ResLoad.instance.GeneralConfigs.boosterInfo.staminaMax;
    }

    public static bool IS_TEST;
    public static readonly Balance LevelBalance = new Balance();
    // The boost lasts as long as the single player's stamina drain.
    public static float SPEED_BOOST_DURATION => ResLoad.instance.GeneralConfigs.boosterInfo.singleplayerStaminaDuration;
    public static float CONSUME_SPEED_BOOST, CONSUME_DOUBLE_CANDY, CONSUME_MAGNET;
    public static float SPEED_BOOST_RAY_OFFFSET_Y_AIR_MIN, SPEED_BOOST_RAY_OFFSET_Y_AIR_INTERVAL, SPEED_BOOST_RAY_OFFSET_Y_GROUNDED;
    public static WaitForSeconds SKILL_USE_THRESHOLD;
    public static GameObject OBSTACLE_DUMMY_BONUS_PREFAB => Resources.Load<GameObject>("Particles/ObstacleDummyBonus");

    public static PlayerController player => PlayerController.Instance;
    public static float MAGNET_TIME => ResLoad.instance.GeneralConfigs.defaultPowerUpConfig.magnetDuration;
    public static float SPEED_BOOST_COEFFICIENT => ResLoad.instance.GeneralConfigs.boosterInfo.speedBoostMultiplier;
}
