/*
 * Associates an employee status ID with an optional holiday multiplier, where null (no multiplier
 * set) differs from 0. A new instance holds status -1 and a null multiplier.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
    [TypeScriptInterface]
    public class ZoneHolidayMultiplier
    {
        private int employeeStatusID;
        private double? holidayMultiplier;

        public int EmployeeStatusID
        {
            get { return this.employeeStatusID; }
            set { this.employeeStatusID = value; }
        }

        public double? HolidayMultiplier
        {
            get { return this.holidayMultiplier; }
            set { this.holidayMultiplier = value; }
        }

        public ZoneHolidayMultiplier()
        {
            this.employeeStatusID = -1;
            this.holidayMultiplier = null;
        }
    }
}
