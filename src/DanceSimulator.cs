using MEC;

/// <summary>
/// The running dance simulation, if any; null while none runs.
/// </summary>
public static partial class DanceSimulator
{
    public static CoroutineHandle? DanceHandle;
}
