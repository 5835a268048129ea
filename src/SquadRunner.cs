/// <summary>
/// Run-wide settings: the active map (with its likes asset) and the mind-control state.
/// </summary>
public static partial class SquadRunner
{
    public static RunSettings Settings = new RunSettings();

    public partial class RunSettings
    {
        public MapSettings ActiveMap = new MapSettings();
        public Enums.MINDCONTROLSTATE MindControlState;
    }

    public partial class MapSettings
    {
        public LikesAsset LikesAsset;
    }
}
