/*
 * Holds the spawn point types and gives MetaData's ToString text as its readable form.
 */
using Prirarix.GhostData;

namespace Server.Shared
{
    public static class TrackHelper
    {
        public enum SpawnPointTypes
        {
            None,
        }

        public static string ToHumanReadableString(MetaData metaData)
        {
            return metaData.ToString();
        }
    }
}
