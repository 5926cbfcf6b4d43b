/*
 * Holds available capacity in hours for one business slot of one business date, marked for
 * TypeScript interface generation.
 */
using System;
using System.Data.SqlClient;
using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class AvailableCapacity
    {
        public DateTime BusinessDate { get; set; }
        public double AvailableCapacityHours { get; set; }
        public short BusinessSlot { get; set; }
    }
}
