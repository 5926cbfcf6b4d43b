using System;
using System.Xml.Serialization;
using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.Reporting
{
    [TypeScriptInterface]
    public class DatePeriod
    {
        #region Variables

        #region Field variables

        private byte type;
        private int? value;
        private bool isCurrent;
        private DateTime start;
        private DateTime end;
        private string dates;
        private string id;
        private bool isTrend;
        private bool isRolling;
        private bool isCompany;
        private bool usesLYData;
        private bool kPIUsesLYData;
        private bool isCompChange;
        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// Id of datePeriod
        /// </summary>
        public string Id
        {
            // The ID has no setter. It is fixed at construction, which means a deserialized or
            // cloned instance gets a fresh ID.
            get
            {
                    return id;
            }
        }
        /// <summary>
        /// Datepeiod type
        /// </summary>
        public byte Type
        {
            get { return type; }
            set
            {
                type = value;
            }
        }

        /// <summary>
        /// Duration of smae dates in seconds
        ///  
        /// Only used for same date period functionality.
        /// </summary>
        public int? Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Is attached to current time period
        /// </summary>
        public bool IsCurrent
        {
            get { return isCurrent; }
            set { isCurrent = value; }
        }

        /// <summary>
        /// Start of date period, can be overriden by Dates property
        /// </summary>
        public DateTime Start
        {
            get { return start; }
            set { start = value; }
        }

        /// <summary>
        /// End of date period, can be overriden by Dates property
        /// </summary>
        public DateTime End
        {
            get { return end; }
            set { end = value; }
        }

        /// <summary>
        /// String version of the dates. This overrides any other way of selecting the dates
        /// </summary>
        public string Dates
        {
            get { return dates; }
            set { dates = value; }
        }

        /// <summary>
        /// If this period is to be treated as a trend
        /// </summary>
        public bool IsTrend
        {
            get { return isTrend; }
            set { isTrend = value; }
        }

        /// <summary>
        /// If this period is to be treated as a Rolling
        /// </summary>
        public bool IsRolling
        {
            get { return isRolling; }
            set { isRolling = value; }
        }

        /// <summary>
        /// If this period is to be treated as Both Company and Stores
        /// </summary>
        public bool IsCompany
        {
            get { return isCompany; }
            set { isCompany = value; }
        }

        /// <summary>
        /// If this period uses the LY data
        /// </summary>
        public bool UsesLYData
        {
            get { return usesLYData; }
            set
            {
                usesLYData = value;
            }
        }

        /// <summary>
        /// If this period uses the KPI LY data
        /// </summary>
        public bool KPIUsesLYData
        {
            get { return kPIUsesLYData; }
            set
            {
                kPIUsesLYData = value;
            }
        }

        /// <summary>
        /// If this period is to be treated as Comparison Change
        /// </summary>
        public bool IsCompChange
        {
            get { return isCompChange; }
            set { isCompChange = value; }
        }

        #endregion

        #region Constructors

        public DatePeriod()
        {
            this.type = 0;
            this.value = null;
            this.isCurrent = true;
            this.start = DateTime.Today;
            this.end = DateTime.Today;
            this.dates = null;
            // The ID is a new GUID with its dashes removed: 32 hex characters, unique to each
            // instance.
            this.id = Guid.NewGuid().ToString().Replace("-", "");
            this.isTrend = false;
            this.isRolling = false;
            this.isCompany = false;
            this.usesLYData = false;
            this.kPIUsesLYData = false;
            this.isCompChange = false;
        }

        #endregion

        #region Functions
        /// <summary>
        /// Id is never compared, so two separate instances with the same settings count as equal. A
        /// null dp throws.
        /// </summary>
        public bool IsEqual(DatePeriod dp)
        {
            //Neither have dates
            if (string.IsNullOrEmpty(dates) && string.IsNullOrEmpty(dp.dates))
            {
                // Without a dates string, Start and End are compared. IsCompany is included here.
                if (dp.Start == Start && dp.End == End && dp.Type == Type && dp.Value == Value && dp.IsCurrent == IsCurrent && dp.isTrend == isTrend && dp.isRolling == isRolling && dp.isCompany == isCompany && dp.usesLYData == usesLYData && dp.kPIUsesLYData == kPIUsesLYData && dp.isCompChange == isCompChange)
                {
                    return true;
                }
                return false;
            }
            //This has dates the selected doesnt
            else if (!string.IsNullOrEmpty(dates) && string.IsNullOrEmpty(dp.dates))
            {
                return false;
            }
            //The selected has dates this doesnt
            else if (string.IsNullOrEmpty(dates) && !string.IsNullOrEmpty(dp.dates))
            {
                return false;
            }
            //Both have dates
            else if (!string.IsNullOrEmpty(dates) && !string.IsNullOrEmpty(dp.dates))
            {
                // When both have a dates string, only that string is compared, exactly and in
                // order, and Start and End are ignored.
                if (dates == dp.dates && dp.Type == Type && dp.Value == Value && dp.IsCurrent == IsCurrent && dp.isTrend == isTrend && dp.isRolling == isRolling && dp.isCompany == isCompany && dp.usesLYData == usesLYData && dp.kPIUsesLYData == kPIUsesLYData && dp.isCompChange == isCompChange)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Return if the DatePeriod is only one week
        /// </summary>
        /// <returns></returns>
        public bool IsOneWeek()
        {
            DateTime startDate;
            DateTime endDate;

            //Get the dates, uses the dates field first, strings seem to be prefererer to the starts and ends
            if (!string.IsNullOrEmpty(dates))
            {
                // Every comma-separated item must parse with Convert.ToDateTime under the current
                // culture, or the call throws. The earliest and latest dates are then taken.
                string[] datesArray = dates.Split(',');
                startDate = DateTime.MaxValue;
                endDate = DateTime.MinValue;
                foreach (string strDate in datesArray)
                {
                    DateTime date = Convert.ToDateTime(strDate);
                    if (startDate > date)
                    {
                        startDate = date;
                    }
                    if (endDate < date)
                    {
                        endDate = date;
                    }
                }
            }
            else
            {
                startDate = start;
                endDate = end;
            }

            //Check the time distance
            return (endDate - startDate).TotalDays <= 7;
        }
        
        internal DatePeriod Clone()
        {
            // The copy gets a new Id; every other setting is copied.
            DatePeriod retVal = new DatePeriod();
            retVal.type = type;
            retVal.value = value;
            retVal.isCurrent = isCurrent;
            retVal.start = start;
            retVal.end = end;
            retVal.dates = dates;
            retVal.isTrend = isTrend;
            retVal.isRolling = isRolling;
            retVal.isCompany = isCompany;
            retVal.usesLYData = usesLYData;
            retVal.kPIUsesLYData = kPIUsesLYData;
            retVal.isCompChange = isCompChange;
            return retVal;
        }

        #endregion
    }
}
