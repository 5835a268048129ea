/// <summary>
/// Switches for extra log output; all off unless set at run time.
/// </summary>
public static class DebugFlags
{
    public static bool DATABASE = false;
    public static bool DATABASE_TIMING = false;
    public static bool EXECUTION = false;
}
