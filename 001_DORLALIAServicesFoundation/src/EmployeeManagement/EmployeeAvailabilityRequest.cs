/*
 * Holds one employee availability request: its ID, the employee, a status byte, an effective date,
 * notes, per-day entries, and an optional user ID and username.
 */
using System;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class EmployeeAvailabilityRequest
    {
        public Int32 EmployeeAvailabilityRequestID { get; set; }
        public Int32 EmployeeID { get; set; }
        public string EmployeeName { get; set; }
        public Byte Status { get; set; }
        public DateTime EffectiveDate { get; set; }
        public string Notes { get; set; }
        public List<EmployeeAvailabilityRequestDay> Days { get; set; }
        /// <summary>
        /// UserID is nullable, so a request can exist with no user attached.
        /// </summary>
        public int? UserID { get; set; }
        public string Username { get; set; }
    }
}
