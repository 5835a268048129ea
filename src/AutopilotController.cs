/// <summary>
/// A bot racer: a playback controller that races on its own instead of replaying a recorded ghost.
/// </summary>
public partial class AutopilotController : GhostPlaybackController
{
}
