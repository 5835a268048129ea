/// <summary>
/// Level-wide management state; while LevelFrozen the run's timers hold.
/// </summary>
public partial class ISManagement
{
    public static ISManagement Instance { get; } = new ISManagement();

    public bool LevelFrozen;
}
