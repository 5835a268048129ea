public static partial class GameConstants
{
    // A press held this long on a modal confirms it.
    public const float HoldConfirmDelayInSeconds = 0.5f;

    // Menu buttons ignore clicks for this long after a scene opens.
    public const float timeSinceSceneOpenedCannotAccessMenuButtons = 0.5f;
}
