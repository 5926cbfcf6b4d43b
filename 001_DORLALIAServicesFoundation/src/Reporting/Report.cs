/*
 * Holds the full set of options for one report: the stores or locations it covers, comparison
 * settings, filter and sort choices, page size, currency, event and weather selections, and the
 * date ranges and detail columns it is built from. The class is a plain data carrier whose
 * properties pass straight through to private fields. The constructor gives every field a default,
 * including empty lists and an empty dictionary, so callers can add to collections right away. The
 * three AddTo methods take comma-separated id text and merge the parsed integers into one of the
 * id lists, skipping pieces that are not integers and ids already present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORLALIA.Services.Foundation.Common;
using Newtonsoft.Json;
using DORLALIA.Services.Foundation.AtAGlance;

namespace DORLALIA.Services.Foundation.Reporting
{
    /// <summary>
    /// T4TS reads this attribute to generate a TypeScript interface from the public properties, so
    /// renaming a property or changing its type also changes that generated client shape.
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class Report
    {
        #region Members
        private int reportID;
        private string name;
        private byte type;
        private int creator;
        private DateTime createdDate;
        private int? locationID;
        private int? storeID;
        private int? storeAttributeID;
        private byte filter;
        private int reportGroupID;
        private byte rowDetailType;
        private int rowDetail;
        private bool groupByHierarchy;
        private bool compStoresOnly;
        private bool compSubTotals;
        private bool compareLocations;
        private bool compareTimePeriods;
        private bool showOnlyDifferenceTableInCompare;
        private bool splitStoreDetail;
        private int? compLocationID;
        private int? compStoreID;
        private int? compStoreAttributeID;
        /// <summary>
        /// Nullable start and end of the comparison period; both start null, and nothing in this
        /// class checks them against each other.
        /// </summary>
        private DateTime? compPeriodStart;
        private DateTime? compPeriodEnd;
        private string filterValue;
        private byte? reportFilterTypeID;
        /// <summary>
        /// Nullable, so null, true and false are three distinct states; the constructor leaves it
        /// null, which implies no direction.
        /// </summary>
        private bool? sortDirection;
        private bool portrait;
        private double width;
        private double height;
        private PredefinedReportTypes predefinedType;
        private int currencyID;
        private bool commonSubtotals;
        private bool includeClosedStores;
        /// <summary>
        /// Free-form string pairs; the constructor creates an empty dictionary, so lookups and adds
        /// work without a null check unless the property is later set to null.
        /// </summary>
        private Dictionary<string, string> extraParameters;
        private Event reportEvent;
        private List<int> weatherGroups;
        private List<int> seasonalComparison;
        private bool compareEvents;
        private Event compEvent;
        /// <summary>
        /// Employee selection is kept as a single string; unlike the id lists filled by the AddTo
        /// methods, this class does not parse it.
        /// </summary>
        private string selectedEmployees;
        /// <summary>
        /// Date ranges of the report; each ReportDateRange carries its own Columns list, separate
        /// from the detailColumns list below.
        /// </summary>
        private List<ReportDateRange> dateRanges;
        private List<ReportColumn> detailColumns;
        private List<int> customStoreGroup;
        private List<int> compCustomStoreGroup;
        private bool useBusinessDate;
        private bool fullTimePeriod;
        private bool includeDate;
        #endregion

        #region Properties
        public int ReportID
        {
            get { return this.reportID; }
            set { this.reportID = value; }
        }
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        public byte Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
        public int Creator
        {
            get { return this.creator; }
            set { this.creator = value; }
        }
        public DateTime CreatedDate
        {
            get { return this.createdDate; }
            set { this.createdDate = value; }
        }
        public int? LocationID
        {
            get { return this.locationID; }
            set { this.locationID = value; }
        }
        public int? StoreID
        {
            get { return this.storeID; }
            set { this.storeID = value; }
        }
        public int? StoreAttributeID
        {
            get { return this.storeAttributeID; }
            set { this.storeAttributeID = value; }
        }
        public byte Filter
        {
            get { return this.filter; }
            set { this.filter = value; }
        }
        public int ReportGroupID
        {
            get { return this.reportGroupID; }
            set { this.reportGroupID = value; }
        }
        public byte RowDetailType
        {
            get { return this.rowDetailType; }
            set { this.rowDetailType = value; }
        }
        public int RowDetail
        {
            get { return this.rowDetail; }
            set { this.rowDetail = value; }
        }
        public bool GroupByHierarchy
        {
            get { return this.groupByHierarchy; }
            set { this.groupByHierarchy = value; }
        }
        public bool CompStoresOnly
        {
            get { return this.compStoresOnly; }
            set { this.compStoresOnly = value; }
        }
        public bool CompSubTotals
        {
            get { return this.compSubTotals; }
            set { this.compSubTotals = value; }
        }
        public bool CompareLocations
        {
            get { return this.compareLocations; }
            set { this.compareLocations = value; }
        }
        public bool CompareTimePeriods
        {
            get { return this.compareTimePeriods; }
            set { this.compareTimePeriods = value; }
        }
        public bool ShowOnlyDifferenceTableInCompare
        {
            get { return this.showOnlyDifferenceTableInCompare; }
            set { this.showOnlyDifferenceTableInCompare = value; }
        }
        public bool SplitStoreDetail
        {
            get { return this.splitStoreDetail; }
            set { this.splitStoreDetail = value; }
        }
        public int? CompLocationID
        {
            get { return this.compLocationID; }
            set { this.compLocationID = value; }
        }
        public int? CompStoreID
        {
            get { return this.compStoreID; }
            set { this.compStoreID = value; }
        }
        public int? CompStoreAttributeID
        {
            get { return this.compStoreAttributeID; }
            set { this.compStoreAttributeID = value; }
        }
        public DateTime? CompPeriodStart
        {
            get { return this.compPeriodStart; }
            set { this.compPeriodStart = value; }
        }
        public DateTime? CompPeriodEnd
        {
            get { return this.compPeriodEnd; }
            set { this.compPeriodEnd = value; }
        }
        public string FilterValue
        {
            get { return this.filterValue; }
            set { this.filterValue = value; }
        }
        public byte? ReportFilterTypeID
        {
            get { return this.reportFilterTypeID; }
            set { this.reportFilterTypeID = value; }
        }
        public bool? SortDirection
        {
            get { return this.sortDirection; }
            set { this.sortDirection = value; }
        }
        /// <summary>
        /// The getter hands out the live list, not a copy, so callers that add or remove items
        /// change this report directly; the setter stores the given reference as is.
        /// </summary>
        public List<ReportDateRange> DateRanges
        {
            get { return this.dateRanges; }
            set { this.dateRanges = value; }
        }
        public List<ReportColumn> DetailColumns
        {
            get { return this.detailColumns; }
            set { this.detailColumns = value; }
        }
        public double Height
        {
            get { return this.height; }
            set { this.height = value; }
        }
        public double Width
        {
            get { return this.width; }
            set { this.width = value; }
        }
        public bool Portrait
        {
            get { return portrait; }
            set { portrait = value; }
        }
        public PredefinedReportTypes PredefinedType
        {
            get { return predefinedType; }
            set { predefinedType = value; }
        }
        public int CurrencyID
        {
            get { return currencyID; }
            set { currencyID = value; }
        }
        public bool CommonSubtotals
        {
            get { return this.commonSubtotals; }
            set { this.commonSubtotals = value; }
        }
        public bool IncludeClosedStores
        {
            get { return this.includeClosedStores; }
            set { this.includeClosedStores = value; }
        }
        public Dictionary<string, string> ExtraParameters
        {
            get { return this.extraParameters; }
            set { this.extraParameters = value; }
        }
        public Event ReportEvent
        {
            get { return this.reportEvent; }
            set { this.reportEvent = value; }
        }
        public bool CompareEvents
        {
            get { return this.compareEvents; }
            set { this.compareEvents = value; }
        }
        public Event CompEvent
        {
            get { return this.compEvent; }
            set { this.compEvent = value; }
        }
        public List<int> WeatherGroups
        {
            get { return this.weatherGroups; }
            set { this.weatherGroups = value; }
        }
        public List<int> SeasonalComparison
        {
            get { return this.seasonalComparison; }
            set { this.seasonalComparison = value; }
        }
        public List<int> CustomStoreGroup
        {
            get { return this.customStoreGroup; }
            set { this.customStoreGroup = value; }
        }
        public List<int> CompCustomStoreGroup
        {
            get { return this.compCustomStoreGroup; }
            set { this.compCustomStoreGroup = value; }
        }
        public bool UseBusinessDate
        {
            get { return this.useBusinessDate; }
            set { this.useBusinessDate = value; }
        }
        public string SelectedEmployees
        {
            get { return this.selectedEmployees; }
            set { this.selectedEmployees = value; }
        }
        public bool FullTimePeriod
        {
            get { return this.fullTimePeriod; }
            set { this.fullTimePeriod = value; }
        }
        public bool IncludeDate
        {
            get { return this.includeDate; }
            set { this.includeDate = value; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Uses -1 for the id-like ints (reportID, creator, rowDetail, currencyID), 255 for the
        /// byte codes type, filter and rowDetailType, null for every nullable and string field, and
        /// false for most flags. Three defaults differ from that pattern: reportGroupID starts at 1
        /// rather than -1, useBusinessDate starts true, and the page defaults are width 8.5 and
        /// height 11 with portrait false.
        /// </summary>
        public Report()
        {
            this.reportID = -1;
            this.name = null;
            this.type = (byte)255;
            this.creator = -1;
            // DateTime.Now is local time read at construction, so an object built only to be
            // filled from storage carries this timestamp until CreatedDate is overwritten.
            this.createdDate = DateTime.Now;
            this.locationID = null;
            this.storeID = null;
            this.storeAttributeID = null;
            this.filter = (byte)255;
            this.reportGroupID = 1;
            this.rowDetailType = (byte)255;
            this.rowDetail = -1;
            this.groupByHierarchy = false;
            this.compStoresOnly = false;
            this.compSubTotals = false;
            this.compareLocations = false;
            this.compareTimePeriods = false;
            this.showOnlyDifferenceTableInCompare = false;
            this.splitStoreDetail = false;
            this.compLocationID = null;
            this.compStoreID = null;
            this.compStoreAttributeID = null;
            this.compPeriodStart = null;
            this.compPeriodEnd = null;
            this.filterValue = null;
            this.reportFilterTypeID = null;
            this.sortDirection = null;
            this.portrait = false;
            this.width = 8.5;
            this.height = 11;
            this.predefinedType = PredefinedReportTypes.None;
            this.currencyID = -1;
            this.commonSubtotals = false;
            this.includeClosedStores = false;
            // Each collection starts as a new empty instance for this object, so two reports never
            // share a list through the constructor; the AddTo methods below rely on these lists
            // being non-null.
            this.extraParameters = new Dictionary<string, string>();
            this.reportEvent = null;
            this.compareEvents = false;
            this.compEvent = null;
            this.weatherGroups = new List<int>();
            this.seasonalComparison = new List<int>();
            this.dateRanges = new List<ReportDateRange>();
            this.detailColumns = new List<ReportColumn>();
            this.customStoreGroup = new List<int>();
            this.compCustomStoreGroup = new List<int>();
            this.useBusinessDate = true;
            this.fullTimePeriod = false;
            this.includeDate = false;
        }
        #endregion

        /// <summary>
        /// Merges comma-separated store ids into compCustomStoreGroup when isComp is true,
        /// otherwise into customStoreGroup, keeping the order of first appearance. Null or empty
        /// input leaves the list as is. Each piece is parsed with int.TryParse, which accepts
        /// surrounding spaces; pieces that do not parse are skipped, and ids already present are
        /// not added again. Example: with customStoreGroup holding [5], the call with "3, 5,x,,3"
        /// and false yields [5, 3].
        /// </summary>
        public void AddToCustomStoreGroup(string storeIDs, bool isComp)
        {
            // Points at the chosen list itself, so the adds below change the report's field
            // directly; that list must not have been replaced with null through its property.
            List<int> list = null;
            if (isComp)
            {
                list = compCustomStoreGroup;
            }
            else
            {
                list = customStoreGroup;
            }
            if (!String.IsNullOrEmpty(storeIDs))
            {
                int id;
                // Split keeps empty pieces, so doubled or trailing commas produce empty strings
                // that TryParse rejects without an error.
                foreach (string storeID in storeIDs.Split(','))
                {
                    if (int.TryParse(storeID, out id))
                    {
                        // List.Contains is a linear scan, so merging n ids into a list of m can
                        // cost up to n times m comparisons.
                        if (!list.Contains(id))
                        {
                            list.Add(id);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Does the same merge as AddToCustomStoreGroup, but always into weatherGroups: empty input
        /// is ignored, non-integer pieces are skipped and duplicates are not added again. Example:
        /// "2,2,7" on an empty list gives [2, 7].
        /// </summary>
        public void AddToWeatherGroups(string weatherGroupIDs)
        {
            if (!String.IsNullOrEmpty(weatherGroupIDs))
            {
                int id;
                foreach (string weatherGroupID in weatherGroupIDs.Split(','))
                {
                    if (int.TryParse(weatherGroupID, out id))
                    {
                        if (!weatherGroups.Contains(id))
                        {
                            weatherGroups.Add(id);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Does the same comma-separated merge into seasonalComparison; a value such as "1;2" has
        /// no comma, so it is tried as one piece, fails to parse and adds nothing.
        /// </summary>
        public void AddToSeasonalComparison(string seasonComparisons)
        {
            if (!String.IsNullOrEmpty(seasonComparisons))
            {
                int id;
                foreach (string seasonComparison in seasonComparisons.Split(','))
                {
                    if (int.TryParse(seasonComparison, out id))
                    {
                        if (!seasonalComparison.Contains(id))
                        {
                            seasonalComparison.Add(id);
                        }
                    }
                }
            }
        }
    }
}
