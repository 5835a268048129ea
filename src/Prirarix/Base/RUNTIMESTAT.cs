/*
 * Keys for per-run counters and totals, such as distance, coins, swipes, stunts and energy,
 * numbered implicitly from None at zero. Values follow declaration order, so inserting an entry
 * mid-list shifts every later number.
 */
using Prirarix.Base;

namespace Prirarix.Base
{
    public enum RUNTIMESTAT
    {
        None,

        CountRuns,
        FreeRunDistanceRunned,
        SecondsRunned,
        CoinsCollected,
        CandiesCollected,
        CoinStreaksCollected,
        CountJump,
        CountSwipeLeft,
        CountSwipeRight,
        CountSlide,
        CountPowerupsCollected,
        CountMissionItemCollected,
        SpeedIncreaseCount,
        JunctionsTaken,
        CurrentBlockDifficulty,
        CountPowerCollected,
        CountEnergyCollected,
        MissionDistanceRan,
        KeepRunningUsed,
        GlovesUsed,
        LikesGained,
        StarsGained,
        NearMiss,
        StuntsPerformed,
        MultiplayerDistanceRunned,
        BlockZiplineIndex,
        Falls,
        Trampolines,
        Wallruns,
        Collisions,
        LandingRolls,
        Faceplants,
        Ziplines,
        Boosts,
        EnergyRefills,
        EnergyDepleted,
        CountRuns_Training,
        CountRuns_Multiplayer,

        /// <summary>
        /// Equals the count of entries before it, so it can size per-stat storage.
        /// </summary>
        MAX,
    }
}
