/*
 * Holds one weekday's availability within a request: a start and end value, an optional second
 * window and an Unavailable flag.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class EmployeeAvailabilityRequestDay
    {
        public Int32 EmployeeAvailabilityRequestID { get; set; }
        public Int32 EmployeeAvailabilityRequestDetailsID { get; set; }
        public DayOfWeek DayOfWeek { get; set; }
        public Int16 Start { get; set; }
        public Int16 End { get; set; }
        /// <summary>
        /// StartTwo and EndTwo are nullable, so a day with a single window leaves them without a
        /// value.
        /// </summary>
        public Int16? StartTwo { get; set; }
        public Int16? EndTwo { get; set; }        
        public bool Unavailable { get; set; }
    }
}
