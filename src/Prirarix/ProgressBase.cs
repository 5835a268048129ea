/*
 * A plain base of saved run counters, with one public long per statistic, inherited by the
 * player's saved data.
 */
namespace Prirarix
{
    /// <summary>
    /// Saved run statistics: one long per Prirarix.Base.RUNTIMESTAT, in the enum's order.
    /// </summary>
    public class ProgressBase
    {
        /// <summary>
        /// A new counter goes at the same position as its RUNTIMESTAT member so the order stays
        /// matched. Every field starts at 0 until it is loaded.
        /// </summary>
        public long None, CountRuns, FreeRunDistanceRunned, SecondsRunned, CoinsCollected, CandiesCollected, CoinStreaksCollected,
            CountJump, CountSwipeLeft, CountSwipeRight, CountSlide, CountPowerupsCollected, CountMissionItemCollected,
            SpeedIncreaseCount, JunctionsTaken, CurrentBlockDifficulty, CountPowerCollected, CountEnergyCollected,
            MissionDistanceRan, KeepRunningUsed, GlovesUsed, LikesGained, StarsGained, NearMiss, StuntsPerformed,
            MultiplayerDistanceRunned, BlockZiplineIndex, Falls, Trampolines, Wallruns, Collisions, LandingRolls,
            Faceplants, Ziplines, Boosts, EnergyRefills, EnergyDepleted, CountRuns_Training, CountRuns_Multiplayer;
    }
}
