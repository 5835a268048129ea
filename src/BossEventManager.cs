using System;

/// <summary>
/// Boss fight events for whoever listens: the player revived during a fight, a boss died.
/// </summary>
public partial class BossEventManager
{
    public static BossEventManager Instance { get; } = new BossEventManager();

    public event Action<BossName> PlayerRevived;
    public event Action<BossName> BossDied;

    public void OnPlayerRevive(BossName bossId)
    {
        PlayerRevived?.Invoke(bossId);
    }

    public void OnDeath(BossName bossId)
    {
        BossDied?.Invoke(bossId);
    }
}
