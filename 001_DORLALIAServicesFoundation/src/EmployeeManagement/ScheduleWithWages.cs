/*
 * Bundles a Schedule with per-employee EmployeeWages entries and three wage totals: selling,
 * non-selling and paid-break. The constructor leaves Schedule null, the list empty and the totals
 * at zero.
 */
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class ScheduleWithWages
    {
        private Schedule schedule;
        private List<EmployeeWages> employeeWages;
        private double totalSellingWages;
        private double totalNonSellingWages;
        private double paidBreakWages;

        public Schedule Schedule { get { return schedule; } set { schedule = value; } }
        public List<EmployeeWages> EmployeeWages { get { return employeeWages; } set { employeeWages = value; } }
        public double TotalSellingWages { get { return totalSellingWages; } set { totalSellingWages = value; } }
        public double TotalNonSellingWages { get { return totalNonSellingWages; } set { totalNonSellingWages = value; } }
        public double PaidBreakWages { get { return paidBreakWages; } set { paidBreakWages = value; } }

        /// <summary>
        /// The totals are stored exactly as callers set them; nothing here recomputes them from
        /// EmployeeWages, so they can drift apart if only one side is updated.
        /// </summary>
        public ScheduleWithWages()
        {
            schedule = null;
            employeeWages = new List<EmployeeWages>();
            totalSellingWages = 0;
            totalNonSellingWages = 0;
            paidBreakWages = 0;
        }
    }
}
