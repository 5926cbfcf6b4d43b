/*
 * Describes store hours for one day of the week: opening and closing values, closed, default,
 * holiday and time-off flags, and a holiday multiplier. Every field except the day is nullable, so
 * null can stand for a value not given. The constructor sets each of these to null and the day to
 * Sunday. Most setters assign only when the incoming value differs from the stored one; IsDefault
 * assigns unconditionally.
 */
using System;
using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Holidays
{
    [TypeScriptInterface]
    public class CommonStoreHours
    {
        private DayOfWeek dayOfWeek;
        /// <summary>
        /// No check keeps Opening before Closing, and the units of these shorts are not defined in
        /// this class.
        /// </summary>
        private short? opening;
        private short? closing;
        private bool? isClosed;
        private bool? isDefault;
        private bool? isHoliday;
        private double? holidayMultiplier;
        private bool? timeOffNotAllowed;

        public DayOfWeek DayOfWeek
        {
            get { return this.dayOfWeek; }
            set { this.dayOfWeek = value; }
        }

        public short? Opening
        {
            get { return this.opening; } 
            // The != on nullable shorts is lifted. Null against 900 counts as different and is
            // assigned, while null against null counts as equal and leaves the field alone. Either
            // way the field ends up equal to value.
            set 
            {
                if (this.opening != value)
                {
                    this.opening = value;
                }
            }
        }

        public short? Closing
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

        public bool? IsClosed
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

        public bool? IsDefault
        {
            get { return this.isDefault; }
            set { this.isDefault = value; }
        }

        public bool? IsHoliday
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

        /// <summary>
        /// The same lifted comparison applies to the double, so switching between null and a number
        /// always stores the new value.
        /// </summary>
        public double? HolidayMultiplier
        {
            get { return this.holidayMultiplier; }
            set 
            {
                if (this.holidayMultiplier != value)
                {
                    this.holidayMultiplier = value;
                }
            }
        }

        public bool? TimeOffNotAllowed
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
        /// Everything but the day starts null, so a new instance states no hours, no closure and no
        /// holiday.
        /// </summary>
        public CommonStoreHours()
        {
            this.dayOfWeek = DayOfWeek.Sunday;
            this.opening = null;
            this.closing = null;
            this.isClosed = null;
            this.isDefault = null;
            this.isHoliday = null;
            this.holidayMultiplier = null;
            this.timeOffNotAllowed = null;
        }

    }
}
