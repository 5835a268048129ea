/*
 * Outcome codes with explicit values 0 to 13, so each number stays fixed even if entries are
 * reordered.
 */
using Prirarix.Base;
using UnityEngine;

namespace Prirarix.Base
{
    public enum PacketHandledStatus
    {
        None = 0,
        Ok = 1,
        NoPermission = 2,
        NotImplemented = 3,
        InternalError = 4,
        DatabaseError = 5,
        DatabaseConnectionError = 6,
        BadNetworkVersion = 7,
        BadInput = 8,
        NotAllowed = 9,
        Ongoing = 10,
        RateLimited = 11,
        StopHandling = 12,
        Queued = 13,
        /// <summary>
        /// Equals the count of codes before it.
        /// </summary>
        MAX = 14,
    }
}
