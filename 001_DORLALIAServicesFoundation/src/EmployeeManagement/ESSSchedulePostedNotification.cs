/*
 * Describes one posted schedule notification: its ID, the year and week, the week's starting date,
 * and a single combined store code and name string.
 */
using System;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class ESSSchedulePostedNotification
    {
        public int NotificationID { get; set; }

        public Int16 Year { get; set; }
        public byte Week { get; set; }
        public DateTime WeekStartingDate { get; set; }
        public string StoreCodeName { get; set; }
    }
}
