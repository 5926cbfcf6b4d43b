/*
 * Holds sales performance figures for the landing page in two shapes. LocationPerformanceData
 * carries location and company actual, target and variance values as flat fields. PerformanceData
 * keys one TimePeriodData per DashboardTimePeriods value for a single store. TimePeriodData
 * carries actual, target, last-year, variance and full-target numbers for one period. Nothing in
 * these classes computes the variances, so callers must fill them consistently.
 */
using System.Collections.Generic;
using DORLALIA.Services.Foundation.Common;
using System.Data.SqlClient;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.LandingPage
{
    /// <summary>
    /// Flat set of location figures with a matching company set; the over, under and almost-target
    /// values are stored exactly as given.
    /// </summary>
    [TypeScriptInterface]
    public class LocationPerformanceData
    {
        public double Actual { get; set; }
        public double Target { get; set; }
        public double PercentLY { get; set; }
        public double SalesTargetVariance { get; set; }
        public double OverTarget { get; set; }
        public double UnderTarget { get; set; }
        public double AlmostTarget { get; set; }
        public double CompanyActual { get; set; }
        public double CompanyTarget { get; set; }
        public double CompanyPercentLY { get; set; }
        public double CompanySalesTargetVariance { get; set; }
    }

    [TypeScriptInterface]
    public class PerformanceData
    {
        private int storeID;
        
        public int StoreID
        {
            get
            {
                return storeID;
            }

            set
            {
                storeID = value;
            }
        }

        private Dictionary<DashboardTimePeriods, TimePeriodData> timePeriods;

        /// <summary>
        /// The dictionary has no setter, so callers fill it in place. Add with a period already
        /// present throws ArgumentException, while the indexer replaces that entry.
        /// </summary>
        public Dictionary<DashboardTimePeriods, TimePeriodData> TimePeriods
        {
            get
            {
                return this.timePeriods;
            }
        }
        
        /// <summary>
        /// storeID defaults to -1 and the dictionary starts empty, so TimePeriods is never null
        /// after construction.
        /// </summary>
        public PerformanceData(int storeID = -1)
        {
            this.storeID = storeID;
            this.timePeriods = new Dictionary<DashboardTimePeriods, TimePeriodData>();
        }
    }

    [TypeScriptInterface]
    public class TimePeriodData
    {
        double actual;
        double target;
        double ly;
        double targetVariance;
        double lyVariance;
        double fullTarget;

        public double Actual
        {
            get
            {
                return this.actual;
            }

            set
            {
                this.actual = value;
            }
        }

        public double Target
        {
            get
            {
                return this.target;
            }

            set
            {
                this.target = value;
            }
        }

        public double LY
        {
            get
            {
                return this.ly;
            }

            set
            {
                this.ly = value;
            }
        }

        public double TargetVariance
        {
            get
            {
                return this.targetVariance;
            }

            set
            {
                this.targetVariance = value;
            }
        }


        public double LYVariance
        {
            get
            {
                return this.lyVariance;
            }

            set
            {
                this.lyVariance = value;
            }
        }

        public double FullTarget
        {
            get
            {
                return this.fullTarget;
            }

            set
            {
                this.fullTarget = value;
            }
        }


        /// <summary>
        /// Zeroes every figure explicitly, matching the field defaults, so a period with no data
        /// reads as all zeros.
        /// </summary>
        public TimePeriodData()
        {
            this.actual = 0;
            this.target = 0;
            this.ly = 0;
            this.targetVariance = 0;
            this.lyVariance = 0;
            this.fullTarget = 0;
        }

        /// <summary>
        /// Takes the six figures in field order. Because all six are doubles, swapping target with
        /// fullTarget, or one variance with the other, still compiles.
        /// </summary>
        public TimePeriodData(double actual, double target, double ly, double targetVariance, double lyVariance, double fullTarget)
        {
            this.actual = actual;
            this.target = target;
            this.ly = ly;
            this.targetVariance = targetVariance;
            this.lyVariance = lyVariance;
            this.fullTarget = fullTarget;
        }
    }
}
