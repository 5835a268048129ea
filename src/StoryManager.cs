/// <summary>
/// Story progress switches; a debug race index, when set, picks the next multiplayer arena once.
/// </summary>
public static partial class StoryManager
{
    public static bool useDebugRaceIndex;
    public static int debugRaceIndex;
}
