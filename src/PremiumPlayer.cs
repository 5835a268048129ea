/// <summary>
/// Premium player perks; barrierActive keeps a fallen premium player qualified.
/// </summary>
public static partial class PremiumPlayer
{
    public static bool barrierActive;
}
