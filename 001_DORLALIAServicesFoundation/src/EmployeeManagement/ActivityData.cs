using System;
using System.Diagnostics;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// Activity data item that is reported back to the timesheet
    ///
    /// The data is used to save data into WFActivityData table
    ///
    /// Important: this object should be used only to report employee's activity data to backend,
    /// NOT FOR EDITING
    /// </summary>
    public class ActivityData
    {
        #region members
        private int activityID;
        private DateTime localDate;
        private DateTime uTCDate;
        /// <summary>
        /// Slot is -1 until set, which marks it as unassigned.
        /// </summary>
        private short slot;
        /// <summary>
        /// All minute fields are short, capped at 32767 minutes, which is about 546 hours per
        /// record.
        /// </summary>
        private short minutes;
        private double wages;
        private bool isWithinOpenHours;

        private short overtimeMinutes;
        private double overtimeWages;
        private short premiumMinutes;
        private double premiumWages;
        private short holidayMinutes;
        private double holidayWages;

        private int? departmentID;

        private int? employeeID;
        #endregion

        #region publics
        /// <summary>
        /// ID for the wages activity (i.e. activity with type Wages, such as Regular, OT, etc)
        /// </summary>
        public int ActivityID
        {
            get { return activityID; }
            set { activityID = value; }
        }
        /// <summary>
        /// Local date for the beggining of the shift in the store's timezone
        /// </summary>
        public DateTime LocalDate
        {
            get { return localDate; }
            set { localDate = value; }
        }
        /// <summary>
        /// UTC date for the beginning of the shift
        /// </summary>
        public DateTime UTCDate
        {
            get { return uTCDate; }
            set { uTCDate = value; }
        }
        public short Slot
        {
            get { return slot; }
            set { slot = value; }
        }
        public short Minutes
        {
            get { return minutes; }
            set { minutes = value; }
        }
        public double Wages
        {
            get { return wages; }
            set { wages = value; }
        }
        /// <summary>
        /// This defaults to true, so a record that never sets it counts as inside open hours.
        /// </summary>
        public bool IsWithinOpenHours
        {
            get { return isWithinOpenHours; }
            set { isWithinOpenHours = value; }
        }

        public short OvertimeMinutes
        {
            get { return overtimeMinutes; }
            set { overtimeMinutes = value; }
        }
        public double OvertimeWages
        {
            get { return overtimeWages; }
            set { overtimeWages = value; }
        }
        public short PremiumMinutes
        {
            get { return premiumMinutes; }
            set { premiumMinutes = value; }
        }
        public double PremiumWages
        {
            get { return premiumWages; }
            set { premiumWages = value; }
        }
        public short HolidayMinutes
        {
            get { return holidayMinutes; }
            set { holidayMinutes = value; }
        }
        public double HolidayWages
        {
            get { return holidayWages; }
            set { holidayWages = value; }
        }

        public int? DepartmentID
        {
            get { return departmentID; }
            set { departmentID = value; }
        }
        public int? EmployeeID
        {
            get { return employeeID; }
            set { employeeID = value; }
        }
        #endregion
        #region contructors
        /// <summary>
        /// ActivityID and Slot start at -1, and both dates start at DateTime.MinValue. DepartmentID
        /// and EmployeeID start as null, and all minute and wage totals start at 0.
        /// </summary>
        public ActivityData()
        {
            this.activityID = -1;
            this.localDate = DateTime.MinValue;
            this.uTCDate = DateTime.MinValue;
            this.slot = -1;
            this.minutes = 0;
            this.wages = 0.0;
            this.overtimeMinutes = 0;
            this.overtimeWages = 0.0;

            this.isWithinOpenHours = true;

            this.overtimeMinutes = 0;
            this.overtimeWages = 0.0;
            this.premiumMinutes = 0;
            this.premiumWages = 0.0;
            this.holidayMinutes = 0;
            this.holidayWages = 0.0;

            this.departmentID = null;

            this.employeeID = null;
        }
        #endregion
    }
}
