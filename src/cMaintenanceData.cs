public class cMaintenanceData
{
	public static readonly cMaintenanceData instance = new cMaintenanceData();

	// Holds no maintenance data: nothing to set up.
	public void Awake()
	{
	}
}
