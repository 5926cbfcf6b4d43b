/*
 * Records one clock event for an employee: a 64-bit record ID, the employee, the time and an
 * optional activity. The record does not itself mark the event as in or out. Defaults are -1 IDs,
 * DateTime.MinValue and no activity.
 */
using System;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [T4TS.TypeScriptInterface]
    public class ClockInOut
    {
        private long clockInOutID;
        private int employeeID;
        private DateTime clock;
        private int? activityID;

        public long ClockInOutID { get { return this.clockInOutID; } set { this.clockInOutID = value; } }
        public int EmployeeID { get { return this.employeeID; } set { this.employeeID = value; } }
        public DateTime Clock { get { return this.clock; } set { this.clock = value; } }
        public int? ActivityID { get { return activityID; } set { this.activityID = value; } }

        public ClockInOut()
        {
            this.clockInOutID = -1;
            this.employeeID = -1;
            this.clock = DateTime.MinValue;
            this.activityID = null;
        }
    }
}
