/*
 * Links a store to one year and week and the date that week starts on.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Targets
{
    [TypeScriptInterface]
    public class TargetWeek
    {
        private int storeID;
        private short year;
        private byte week;
        private DateTime weekStartingDate;

        #region Public Fields

        public int StoreID { get { return storeID; } set { storeID = value; } }
        public short Year { get { return year; } set { year = value; } }
        public byte Week { get { return week; } set { week = value; } }
        public DateTime WeekStartingDate { get { return weekStartingDate; } set { weekStartingDate = value; } }

        #endregion

        public TargetWeek()
        {
            this.storeID = -1;
            this.year = -1;
            this.week = 0;
            // DateTime cannot be null, so DateTime.MinValue is the unset start date, alongside a
            // store ID and year of -1 and a week of 0.
            this.weekStartingDate = DateTime.MinValue;
        }
    }
}
