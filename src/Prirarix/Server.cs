using System.Collections;

namespace Prirarix
{
    /// <summary>
    /// The game server's ghost data service: a request ends at once without adding ghost data.
    /// </summary>
    public partial class Server
    {
        public static Server instance = new Server();

        public IEnumerator GetLocationAndRaceDataCoroutine(int locationId, int raceId, long timestamp, int count)
        {
            yield break;
        }
    }
}
