/// <summary>
/// Values of the remote configuration; no remote service is reached, so they keep their defaults.
/// </summary>
public static class RemoteConfigurationHandler
{
    public static bool enableMultipleSkillUse;
}
