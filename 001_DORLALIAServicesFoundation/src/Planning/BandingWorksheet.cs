using DORLALIA.Services.Foundation.Common;
using System;
using System.Data.SqlClient;
using System.Linq;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.Planning
{
    /// <summary>
    /// Saved settings for a worksheet that groups stores into bands by a KPI and sets staffing
    /// targets.
    /// </summary>
    [TypeScriptInterface]
    public class BandingWorksheet
    {
        /// <summary>
        /// Worksheet ID
        /// </summary>
        public int WorksheetID { get; set; }

        /// <summary>
        /// Contains location IDs separated by comma.
        /// </summary>
        public string LocationIDs { get; set; }

        /// <summary>
        /// Tells the time period to calculate availability hours
        /// </summary>
        public byte TimePeriodType { get; set; }

        /// <summary>
        /// The from date from widget
        /// </summary>
        public DateTime? FromDate { get; set; }

        /// <summary>
        /// The to date from widget
        /// </summary>
        public DateTime? ToDate { get; set; }

        /// <summary>
        /// Currency to display the revenue values.
        /// </summary>
        public int CurrencyID { get; set; }

        /// <summary>
        /// Several KPI names held in one string.
        /// </summary>
        public string KPINames { get; set; }

        /// <summary>
        /// The list of store attribute IDs that belong to the levels higher than the grouping.
        /// </summary>
        public string ParentStoreAttributeIDs { get; set; }

        /// <summary>
        /// The name of the worksheet.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The user id of the person who created the worksheet.
        /// </summary>
        public int CreatedBy { get; set; }

        /// <summary>
        /// KPI used to band stores
        /// </summary>
        public string BandingKPI { get; set; }

        /// <summary>
        /// KPI used for productivity
        /// </summary>
        public string ProductivityKPI { get; set; }

        /// <summary>
        /// Null when the worksheet is not grouped by a store attribute.
        /// </summary>
        public Nullable<int> GroupByAttributeID { get; set; }

        /// <summary>
        /// The minimum point level staffing for which a store can be targeted.
        /// </summary>
        public Nullable<double>  MinPPOH { get; set; }

        /// <summary>
        /// Null when no threshold is set.
        /// </summary>
        public Nullable<double> Threshold { get; set; }

        public bool Generated { get; set; }

        public string RankingKPI { get; set; }
    }
}
