/*
 * Stores one day's hours for a specific store code and calendar date, with non-nullable opening
 * and closing times and closed, default, holiday and time-off flags. Unset values are marked by
 * sentinels rather than null: -1 for the times and false for the flags. Unlike most neighbouring
 * classes, it has no TypeScriptInterface attribute.
 */
using System;


namespace DORLALIA.Services.Foundation.Base.Holidays
{
    public class StoreHoursSimple
    {
        private string storeCode;
        /// <summary>
        /// Date and DayOfWeek are stored separately and never reconciled, so a caller can set a
        /// date whose weekday differs from DayOfWeek.
        /// </summary>
        private DateTime date;
        private DayOfWeek dayOfWeek;
        private short opening;
        private short closing;
        private bool isClosed;
        private bool isDefault;
        private bool isHoliday;
        private bool timeOffNotAllowed;

        public string StoreCode
        {
            get { return this.storeCode; }
            set { this.storeCode = value; }
        }

        public DateTime Date
        {
            get { return this.date; }
            set { this.date = value; }
        }

        public DayOfWeek DayOfWeek
        {
            get { return this.dayOfWeek; }
            set { this.dayOfWeek = value; }
        }

        public short Opening
        {
            get { return this.opening; } 
            // Assigns only when the value differs. An equal value would give the same result, so
            // the field always ends up equal to the last value set.
            set 
            {
                if (this.opening != value)
                {
                    this.opening = value;
                }
            }
        }

        public short Closing
        {
            get { return this.closing; }
            set
            {
                if (this.closing != value)
                {
                    this.closing = value;
                }
            }
        }

        public bool IsClosed
        {
            get { return this.isClosed; }
            set
            {
                if (this.isClosed != value)
                {
                    this.isClosed = value;
                }
            }
        }

        public bool IsDefault
        {
            get { return this.isDefault; }
            set { this.isDefault = value; }
        }

        public bool IsHoliday
        {
            get { return this.isHoliday; }
            set
            {
                if (this.isHoliday != value)
                {
                    this.isHoliday = value;
                }
            }
        }

        public bool TimeOffNotAllowed
        {
            get { return this.timeOffNotAllowed; }
            set
            {
                if (this.timeOffNotAllowed != value)
                {
                    this.timeOffNotAllowed = value;
                }
            }
        }

        /// <summary>
        /// Only storeCode starts null; every other field gets a concrete default.
        /// </summary>
        public StoreHoursSimple()
        {
            this.storeCode = null;
            // Defaults to today's local date with the time removed, so two instances built on
            // either side of midnight hold different dates.
            this.date = DateTime.Now.Date;
            // The day stays Sunday whatever date was chosen above.
            this.dayOfWeek = DayOfWeek.Sunday;
            // -1 marks opening and closing as unset, because these shorts cannot be null.
            this.opening = -1;
            this.closing = -1;
            this.isClosed = false;
            this.isDefault = false;
            this.isHoliday = false;
            this.timeOffNotAllowed = false;
        }

    }
}
