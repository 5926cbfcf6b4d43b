using T4TS;

namespace DORLALIA.Services.Foundation.Base.Targets
{
    /// <summary>
    /// A KPI of a target: the same record as NewTargetKPI.
    /// </summary>
    [TypeScriptInterface]
    public class TargetKPI : NewTargetKPI
    {
    }
}
