public class cMaintenanceData
{
	public static readonly cMaintenanceData instance = new cMaintenanceData();

	// No maintenance data comes from a server here: nothing to set up.
	public void Awake()
	{
	}
}
