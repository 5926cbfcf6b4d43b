/*
 * Describes one fiscal week by year, quarter, period and week number plus its first and last
 * dates, and is marked for T4TS TypeScript generation. Two read-only properties join a date with
 * the week number for display.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Fiscal
{
    [TypeScriptInterface]
    public class FiscalWeek
    {
        private short year;
        public short Year
        {
            get { return year; }
            set { year = value; }
        }

        private byte quarter;
        public byte Quarter
        {
            get { return quarter; }
            set { quarter = value; }
        }

        private byte period;
        public byte Period
        {
            get { return period; }
            set { period = value; }
        }

        private byte week;
        public byte Week
        {
            get { return week; }
            set { week = value; }
        }

        private DateTime weekStartingDate;
        public DateTime WeekStartingDate
        {
            get { return weekStartingDate; }
            set { weekStartingDate = value; }
        }

        private DateTime weekEndingDate;
        public DateTime WeekEndingDate
        {
            get { return weekEndingDate; }
            set { weekEndingDate = value; }
        }

        public string WeekStartingDateWithWeek
        {
            // Uses the current culture's short date pattern, then a space and the week in
            // parentheses, so week 7 shows as the date followed by " (7)".
            get { return weekStartingDate.ToShortDateString() + " (" + week.ToString() + ")"; }
        }

        public string WeekEndingDateWithWeek
        {
            get { return weekEndingDate.ToShortDateString() + " (" + week.ToString() + ")"; }
        }

        /// <summary>
        /// Year is a short and can hold -1 as its unset value, but the byte fields cannot, so they
        /// start at 0; both dates start at DateTime.MinValue.
        /// </summary>
        public FiscalWeek()
        {
            year = -1;
            quarter = 0;
            period = 0;
            week = 0;
            weekStartingDate = DateTime.MinValue;
            weekEndingDate = DateTime.MinValue;
        }

        /// <summary>
        /// Stores the values as given, with no check that the start date precedes the end date or
        /// that the week falls inside the period.
        /// </summary>
        public FiscalWeek(Int16 year, byte quarter, byte period, byte week, DateTime weekStartingDate, DateTime weekEndingDate)
        {
            this.year = year;
            this.quarter = quarter;
            this.period = period;
            this.week = week;
            this.weekStartingDate = weekStartingDate;
            this.weekEndingDate = weekEndingDate;
        }
    }
}
