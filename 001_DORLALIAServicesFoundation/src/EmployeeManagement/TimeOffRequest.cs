/*
 * One time-off request for an employee: date, start and end times as shorts, notes and response
 * notes, state, optional approved start and end, request date, approver, units type and per-day
 * entries, exported to TypeScript.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    using DORLALIA.Services.Foundation.Common;
    using System;
    using System.Collections.Generic;
    using T4TS;

    [TypeScriptInterface]
    public class TimeOffRequest
    {
        public int TimeOffRequestID { get; set; }

        public int EmployeeID { get; set; }

        public DateTime Date { get; set; }

        public short StartTime { get; set; }

        public short EndTime { get; set; }

        public string Notes { get; set; }

        public string ResponseNotes { get; set; }

        public TimeOffRequestStates State { get; set; }

        /// <summary>
        /// ApprovedStart and ApprovedEnd are nullable and stay null until values are assigned.
        /// </summary>
        public short? ApprovedStart { get; set; }

        public short? ApprovedEnd { get; set; }

        public DateTime RequestDate { get; set; }

        public string ApprovedBy { get; set; }

        /// <summary>
        /// Days starts as an empty list from the field initializer, but the setter accepts any
        /// list, null included.
        /// </summary>
        private List<TimeOffRequestDay> days = new List<TimeOffRequestDay>();
        public List<TimeOffRequestDay> Days
        {
            get { return this.days; }
            set { this.days = value; }
        }

        private int unitsType;
        public int UnitsType
        {
            get { return this.unitsType; }
            set { this.unitsType = value; }
        }
    }
}
