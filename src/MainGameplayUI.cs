/// <summary>
/// Boss state shown on the gameplay screen: the low-HP warning and the kill.
/// </summary>
public partial class MainGameplayUI
{
    public static MainGameplayUI Instance { get; } = new MainGameplayUI();

    public bool bossHpWarningShown;
    public bool bossKilled;

    public void BossHpWarning()
    {
        bossHpWarningShown = true;
    }

    public void BossStopWarning()
    {
        bossHpWarningShown = false;
    }

    public void OnBossKilled()
    {
        bossKilled = true;
    }
}
