
/// <summary>
/// Selects the Amplitude data region, US or EU.
/// </summary>
public enum AmplitudeServerZone
{
    US,
    EU,
}
