/*
 * Converts spawn areas to track ids and picks random characters.
 */
using System;

namespace Server.Shared
{
    public static class Demux
    {
        public static int GetTrackIdFromSpawnArea(TrackHelper.SpawnPointTypes spawnArea)
        {
            return (int)spawnArea;
        }

        /// <summary>
        /// A random character, for generated test ghosts.
        /// </summary>
        public static Enums.Character GetCharacterType()
        {
            Array values = Enum.GetValues(typeof(Enums.Character));
            // Integer Random.Range excludes its max, so indices run 0 to Length-1 and every value
            // can be chosen.
            return (Enums.Character)values.GetValue(UnityEngine.Random.Range(0, values.Length));
        }
    }
}
