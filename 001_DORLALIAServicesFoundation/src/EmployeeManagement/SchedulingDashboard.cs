/*
 * Two dashboard data holders: header and footer figures that mix double measures with int store
 * counts, and chart series held as int arrays.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// Every property starts at zero, since the empty constructor sets nothing.
    /// </summary>
    [TypeScriptInterface]
    public class SchedulingDashboardHeaderFooter
    {
        public double RecommendedCoverage { get; set; }
        public int StoresNotRunningRecommendedCoverage { get; set; }
        public double AutoGenerate { get; set; }
        public int StoresNotRunningAutoGenerate { get; set; }
        public double PostedSchedule { get; set; }
        public int StoresNotPostingSchedules { get; set; }
        public int AvailableCapacity { get; set; }
        public double SellingHours { get; set; }
        public double NonSellingHours { get; set; }
        public double TotalHourstoTarget { get; set; }

        public SchedulingDashboardHeaderFooter() { }
    }

    /// <summary>
    /// The arrays have no initializer, so each stays null until a caller assigns it.
    /// </summary>
    public class SchedulingDashboardCharts
    {
        public int[] Availability { get; set; }
        public int[] PeakCoverage { get; set; }
        public int[] AvailabilityAtPeak { get; set; }

        public SchedulingDashboardCharts() { }
    }
}
