/*
 * Carries one dashboard analysis result: a KPI with its name, target, actual value and an integer
 * colour code, exported to TypeScript through the T4TS attribute.
 */
namespace DORLALIA.Services.Foundation.Dashboard
{
    using DORLALIA.Services.Foundation.Common;
    using T4TS;

    [TypeScriptInterface]
    public class DashboardAnalyzerResult
    {
        public DashboardKPI KPI { get; set; }
        public string Name { get; set; }
        public double Target { get; set; }
        public double Value { get; set; }
        public int ColourCode { get; set; }
    }
}
