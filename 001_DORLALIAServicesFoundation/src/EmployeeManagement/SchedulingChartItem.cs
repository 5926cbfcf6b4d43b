/*
 * Holds one point of a scheduling chart for a day and slot: recommended coverage, scheduled
 * selling and non-selling amounts, the auto-scheduled amount, available capacity and a time label.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class SchedulingChartItem
    {
        public double RecommendedCoverage { get; set; }
        public double ScheduledSelling { get; set; }
        public double ScheduledNonSelling { get; set; }
        public string Time { get; set; }
        public int Slot { get; set; }
        public double AutoScheduled { get; set; }
        public int Day { get; set; }
        public double AvailableCapacity { get; set; }
    }
}
