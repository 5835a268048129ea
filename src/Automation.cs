/*
 * PhaseDone calls compile away unless SEND_AUTOMATION_EVENT is defined.
 */
using System.Diagnostics;
using Prirarix.Base;

public class Automation
{
	[Conditional("SEND_AUTOMATION_EVENT")]
    public static void PhaseDone(AutomationCheckType customCheckType)
    {
    }
}
