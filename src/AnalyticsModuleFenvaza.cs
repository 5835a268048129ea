/*
 * Concrete AnalyticsModule supplying its own overrides for session start, session end and saving a
 * conversion-data value.
 */
using JalroLin.Analytics;


public class AnalyticsModuleFenvaza : AnalyticsModule
{
    protected override void StartSession(bool cameFromBackground = false)
    {
    }

    protected override void EndSessionInternal()
    {
    }

    public override void SaveConversionDataValue(string value)
    {
    }
}
