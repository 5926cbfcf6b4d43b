/*
 * Carries a store's schedule summary for one year and week: total minutes, store details, a date,
 * a start and end slot, and lists of posted and changed notifications.
 */
using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class ESSScheduleNotification
    {
        public int TotalWeekMinutes { get; set; }
        public int StoreID { get; set; }

        public string StoreCode { get; set; }
        public string Name { get; set; }
        public Int16 Year { get; set; }
        public byte Week { get; set; }
        public DateTime Date { get; set; }

        public Int16 StartSlot { get; set; }
        public Int16 EndSlot { get; set; }        

        /// <summary>
        /// Both lists use ESSSchedulePostedNotification and are null until assigned, since no
        /// constructor sets them.
        /// </summary>
        public List<ESSSchedulePostedNotification> PostedScheduleNotifications { get; set; }
        public List<ESSSchedulePostedNotification> ChangedScheduleNotifications { get; set; }
    }
}
