/*
 * An empty settings type for the analytics API.
 */
namespace JalroLin.Analytics
{
	public class AnalyticsAPISettings
	{
	}
}
