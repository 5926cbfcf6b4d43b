/*
 * Places a number of minutes of one activity into a time slot on a day, with the day held as a
 * byte.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class NonSellingHoursSlot
    {
        #region Properties
        public int ActivityID { get; set; }
        public int Minutes { get; set; }
        public Int16 Slot { get; set; }
        public byte DayOfWeek { get; set; }
        #endregion

        #region Constructor
        public NonSellingHoursSlot()
        {
            ActivityID = -1;
            // 255 lies outside System.DayOfWeek's 0 to 6. Together with the -1 defaults, it marks
            // an unset slot.
            DayOfWeek = 255;
            Slot = -1;
            Minutes = -1;
        }
        #endregion
    }
}
