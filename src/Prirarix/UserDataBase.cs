/*
 * Abstract shape of the player's saved data. It adds currency totals, solve counts and time stamps
 * to the inherited run counters, and leaves flag storage and database saving to subclasses.
 */
using Prirarix.Database;
using Prirarix.UserDataHandling;

namespace Prirarix
{
    /// <summary>
    /// The player's saved data: totals, session stamps and the flags of IntValueFlag.
    /// </summary>
    public abstract class UserDataBase : ProgressBase
    {
        public long currency;
        public long lifetimeCurrency;
        public long lifetimeCells;
        public long lastLocalLogin;
        public int sessionsStarted;
        public int fullSolve_RoundOne;
        public int fullSolve_RoundTwo;
        public int garbageSolve_RoundOne;
        public int garbageSolve_RoundTwo;
        public int garbageSolve_RoundThree;
        public int garbageSolve_RoundFour;
        public int garbageSolve_RoundFive;
        public int fullLaunchEpoch;
        public int epochOfFirstUse;
        public int enableNotifications;

        /// <summary>
        /// Each IntValueFlag is exposed as a boolean; how the flags are packed is up to the
        /// subclass.
        /// </summary>
        public abstract bool getIntFlag(IntValueFlag flag);

        public abstract void setIntFlag(IntValueFlag flag, bool set);

        /// <summary>
        /// With every argument left at its default, the save runs with version 0, timestamp 0, no
        /// raw data and asynchronous execution.
        /// </summary>
        public abstract UpdateSaveData SaveToDatabase(int version = 0, int timestamp = 0, byte[] rawData = null, bool executeAsync = true);
    }
}
