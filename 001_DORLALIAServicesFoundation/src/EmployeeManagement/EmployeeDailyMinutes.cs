/*
 * Holds one day's minute totals for an employee: the date and weekday, total, regular and two
 * overtime counts, and a start and end value.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class EmployeeDailyMinutes
    {
        #region Variables
        private DateTime date;
        private DayOfWeek dayOfWeek;
        /// <summary>
        /// The four minute counts are independent fields. Nothing here checks that regular plus
        /// both overtime counts add up to the total.
        /// </summary>
        private int totalMinutes;
        private int regularMinutes;
        private int overtimeMinutes;
        private int overtimeMinutes2;
        private Int16 start;
        private Int16 end;
        #endregion

        #region Properties
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        public DayOfWeek DayOfWeek
        {
            get { return dayOfWeek; }
            set { dayOfWeek = value; }
        }

        public int TotalMinutes
        {
            get { return totalMinutes; }
            set { totalMinutes = value; }
        }

        public int RegularMinutes
        {
            get { return regularMinutes; }
            set { regularMinutes = value; }
        }

        public int OvertimeMinutes
        {
            get { return overtimeMinutes; }
            set { overtimeMinutes = value; }
        }

        public int OvertimeMinutes2
        {
            get { return overtimeMinutes2; }
            set { overtimeMinutes2 = value; }
        }

        public short Start
        {
            get { return start; }
            set { start = value; }
        }

        public short End
        {
            get { return end; }
            set { end = value; }
        }
        #endregion

        #region Constructor

        public EmployeeDailyMinutes()
        {
            // A fresh instance reads as DateTime.MinValue on a Sunday with every count zero.
            // dayOfWeek is not derived from date, so a caller who sets Date must set DayOfWeek as
            // well for the two to agree.
            date = DateTime.MinValue;
            dayOfWeek = DayOfWeek.Sunday;
            totalMinutes = 0;
            regularMinutes = 0;
            overtimeMinutes = 0;
            overtimeMinutes2 = 0;
            start = 0;
            end = 0;
        }

        #endregion
    }
}
