/// <summary>
/// Character control options.
/// </summary>
public partial class ControllerSettings
{
    public static ControllerSettings Instance { get; } = new ControllerSettings();

    public bool AllowInstantLaneChange;
}
