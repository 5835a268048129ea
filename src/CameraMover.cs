/// <summary>
/// Static slot for a shared MobileCamera reference, null until some code assigns it.
/// </summary>
public static class CameraMover
{
	public static MobileCamera mobileCameraScript;
}
