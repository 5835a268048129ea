/*
 * Static values for the running session. The time-zone pair is captured once, when the class first
 * initializes; the counters start at zero and the flags at false.
 */
using System;

namespace Prirarix
{
    /// <summary>
    /// Values of the running session, added to the saved totals when the user data loads.
    /// </summary>
    public static partial class RuntimeStats
    {
        /// <summary>
        /// BaseUtcOffset is the standard offset and excludes daylight saving, which the next field
        /// tracks.
        /// </summary>
        public static TimeSpan timeZoneOffset = TimeZoneInfo.Local.BaseUtcOffset;
        /// <summary>
        /// Evaluated once against DateTime.Now, so it does not update if clocks change mid-session.
        /// </summary>
        public static bool isDaylightSavingTime = TimeZoneInfo.Local.IsDaylightSavingTime(DateTime.Now);
        public static int fakeplayTimeStart;
        public static int earnedCurrency;
        public static long lifetimeCurrency;
        public static int submittedCells;
        public static int fullSolve_RoundOne;
        public static int fullSolve_RoundTwo;
        public static int garbageSolve_RoundOne;
        public static int garbageSolve_RoundTwo;
        public static int garbageSolve_RoundThree;
        public static int garbageSolve_RoundFour;
        public static int garbageSolve_RoundFive;
        public static bool haveUserGuid;
        public static bool notificationPermissionGiven;
    }
}
