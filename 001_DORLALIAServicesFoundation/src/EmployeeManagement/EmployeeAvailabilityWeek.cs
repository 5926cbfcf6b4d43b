/*
 * Identifies an employee's availability week by year, week number and date.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class EmployeeAvailabilityWeek
    {
        public int EmployeeID { get; set; }
        public Int16 Year { get; set; }
        public byte Week { get; set; }
        public DateTime Date { get; set; }
    }
}
