public class cMaintenanceAPIWebGL
{
	public static readonly cMaintenanceAPIWebGL instance = new cMaintenanceAPIWebGL();

	// The WebGL maintenance API exists only in a browser build.
	public void Awake()
	{
	}
}
