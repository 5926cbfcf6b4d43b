/*
 * Holds one labor tracker row for a year and week with its date range. It carries sales target,
 * actual and variance figures, reforecast, selling and non-selling hour targets, recommended
 * coverage, actual and variance hours, a wage percentage, and flags marking the row as a total,
 * reforecast, actual or planned row.
 */
using System;
using T4TS;
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class LaborTrackerRow
    {
        #region Variables
        /// <summary>
        /// RowID starts at -1 until a caller assigns one.
        /// </summary>
        private int rowID;
        /// <summary>
        /// Year is Int16, so it can hold the -1 default. Week is a byte, so it can never be
        /// negative, and its default is 0 instead.
        /// </summary>
        private Int16 year;
        private byte week;
        private DateTime startDate;
        private DateTime endDate;
        private double salesTarget;
        private double salesActual;
        /// <summary>
        /// SalesVariance and VarianceHours are stored fields, not computed from target and actual.
        /// Changing SalesTarget, SalesActual or ActualHours leaves the matching variance as it was.
        /// </summary>
        private double salesVariance;
        private double reforecastHours;
        private double nonSellHoursTarget;
        private double sellingHoursTarget;
        private double reccommendedCoverage;
        private double actualHours;
        private double varianceHours;
        /// <summary>
        /// WagePercentage is a plain double, with no range check or fixed scale in this class.
        /// </summary>
        private double wagePercentage;
        /// <summary>
        /// The four flags are independent booleans. Nothing stops a row from being marked as more
        /// than one kind at once, or as none.
        /// </summary>
        private bool isTotal;
        private bool isReforecast;
        private bool isActual;
        private bool isPlanned;
        #endregion

        #region Properties
        public int RowID
        {
            get
            {
                return rowID;
            }
            set
            {
                rowID = value;
            }
        }
        public Int16 Year
        {
            get
            {
                return year;
            }
            set
            {
                year = value;
            }
        }
        public byte Week
        {
            get
            {
                return week;
            }
            set
            {
                week = value;
            }
        }
        /// <summary>
        /// StartDate and EndDate are not checked against each other or against Year and Week.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return startDate;
            }
            set
            {
                startDate = value;
            }
        }
        public DateTime EndDate
        {
            get
            {
                return endDate;
            }
            set
            {
                endDate = value;
            }
        }
        /// <summary>
        /// Every setter here only assigns its own field, so setting one value never updates
        /// another.
        /// </summary>
        public double SalesTarget
        {
            get
            {
                return salesTarget;
            }
            set
            {
                salesTarget = value;
            }
        }
        public double SalesActual
        {
            get
            {
                return salesActual;
            }
            set
            {
                salesActual = value;
            }
        }
        public double SalesVariance
        {
            get
            {
                return salesVariance;
            }
            set
            {
                salesVariance = value;
            }
        }
        public double ReforecastHours
        {
            get
            {
                return reforecastHours;
            }
            set
            {
                reforecastHours = value;
            }
        }
        public double NonSellHoursTarget
        {
            get
            {
                return nonSellHoursTarget;
            }
            set
            {
                nonSellHoursTarget = value;
            }
        }
        public double SellingHoursTarget
        {
            get
            {
                return sellingHoursTarget;
            }
            set
            {
                sellingHoursTarget = value;
            }
        }
        public double ReccommendedCoverage
        {
            get
            {
                return reccommendedCoverage;
            }
            set
            {
                reccommendedCoverage = value;
            }
        }
        public double ActualHours
        {
            get
            {
                return actualHours;
            }
            set
            {
                actualHours = value;
            }
        }
        public double VarianceHours
        {
            get
            {
                return varianceHours;
            }
            set
            {
                varianceHours = value;
            }
        }
        public double WagePercentage
        {
            get
            {
                return wagePercentage;
            }
            set
            {
                wagePercentage = value;
            }
        }
        public bool IsTotal
        {
            get
            {
                return isTotal;
            }
            set
            {
                isTotal = value;
            }
        }
        public bool IsReforecast
        {
            get
            {
                return isReforecast;
            }
            set
            {
                isReforecast = value;
            }
        }
        public bool IsActual
        {
            get
            {
                return isActual;
            }
            set
            {
                isActual = value;
            }
        }
        public bool IsPlanned
        {
            get
            {
                return isPlanned;
            }
            set
            {
                isPlanned = value;
            }
        }
        #endregion

        #region Constructor
        public LaborTrackerRow()
        {
            // A fresh row reads as unset: RowID and Year are -1, Week is 0, both dates are
            // DateTime.MinValue, every figure is zero and every flag is false.
            rowID = -1;
            year = -1;
            week = 0;
            // new DateTime() gives the same value as DateTime.MinValue.
            startDate = new DateTime();
            endDate = new DateTime();
            salesTarget = 0;
            salesActual = 0;
            // SalesVariance and IsPlanned are set through their properties while the rest go
            // straight to fields. Since those setters only assign, the result is the same.
            SalesVariance = 0;
            reforecastHours = 0;
            nonSellHoursTarget = 0;
            sellingHoursTarget = 0;
            reccommendedCoverage = 0;
            actualHours = 0;
            varianceHours = 0;
            wagePercentage = 0;
            isTotal = false;
            isReforecast = false;
            isActual = false;
            IsPlanned = false;
        }
        #endregion
    }
}
