/// <summary>
/// Values shared by the run's camera callbacks: the FOV damping velocity and the follow smoothing
/// fraction (1 follows the target position exactly).
/// </summary>
public static partial class RunDelegates
{
    public static float fovVelocity;
    public static float camSmoothing = 1f;
}
