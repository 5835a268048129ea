using System;

/// <summary>
/// Local latency to the game server: GetLocalLatency gives 0 at once.
/// </summary>
public partial class Ping
{
    public static Ping instance = new Ping();

    public bool HasLocalPing { get; private set; }
    public long Latency { get; private set; }

    public void GetLocalLatency(object context, string playerId, Action<long> onDone)
    {
        Latency = 0;
        HasLocalPing = true;
        onDone?.Invoke(Latency);
    }
}
