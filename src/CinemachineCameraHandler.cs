/// <summary>
/// Static flag and camera reference shared between scripts, starting as false and null.
/// </summary>
public static class CinemachineCameraHandler
{
	public static bool mainCinemachineCameraActive;
	public static MobileCamera mobileCameraScript;
}
