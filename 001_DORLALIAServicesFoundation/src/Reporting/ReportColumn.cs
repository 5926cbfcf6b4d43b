/*
 * Describes one report column: its type, position, store attribute, the optional What, Value,
 * TimeFrame and When values, and its own filter and sort settings. A second group of DatePeriod
 * properties and two calculated flags are marked JsonIgnore, so Json.NET leaves them out of
 * serialized output and never fills them on deserialization. They hold working state that other
 * code must set after a column is loaded. The constructor uses -1 and 255 for the id and byte
 * fields and null for the rest.
 */
using System;
using Newtonsoft.Json;

namespace DORLALIA.Services.Foundation.Reporting
{
    [T4TS.TypeScriptInterface]
    public class ReportColumn
    {
        #region Members
        private int reportColumnID;
        private byte type;
        private int? storeAttributeID;
        private byte position;
        private int? what;
        private int? value;
        private byte? timeFrame;
        private short? when;
        private string filterValue;
        private byte? reportFilterTypeID;
        private bool? sortDirection;

        /// <summary>
        /// These fields back the ignored date periods. Because null can be assigned to DatePeriod,
        /// it is a reference type, and each of these starts as null whether or not the constructor
        /// names it.
        /// </summary>
        private DatePeriod datePeriod;
        private DatePeriod targetDatePeriod;
        private DatePeriod previousTargetDatePeriod;
        private DatePeriod lastYearDatePeriod;
        private DatePeriod previousDatePeriod;
        
        private bool isSimpleTotalTargetCalulated;
        private bool isSimpleCompTotalTargetCalulated;
        #endregion

        #region Properties

        public int ReportColumnID
        {
            get { return this.reportColumnID; }
            set { this.reportColumnID = value; }
        }
        public byte Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
        public int? StoreAttributeID
        {
            get { return this.storeAttributeID; }
            set { this.storeAttributeID = value; }
        }
        public byte Position
        {
            get { return this.position; }
            set { this.position = value; }
        }
        public int? What
        {
            get { return this.what; }
            set { this.what = value; }
        }
        public int? Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
        public byte? TimeFrame
        {
            get { return this.timeFrame; }
            set { this.timeFrame = value; }
        }
        public short? When
        {
            get { return this.when; }
            set { this.when = value; }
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
        /// Because of JsonIgnore, a column round-tripped through JSON comes back with this period
        /// null, so code that reads it after deserialization must compute it again first.
        /// </summary>
        [JsonIgnore]
        public DatePeriod DatePeriod
        {
            get { return this.datePeriod; }
            set { this.datePeriod = value; }
        }
        [JsonIgnore]
        public DatePeriod TargetDatePeriod
        {
            get { return this.targetDatePeriod; }
            set { this.targetDatePeriod = value; }
        }
        [JsonIgnore]
        public DatePeriod PreviousTargetDatePeriod
        {
            get { return this.previousTargetDatePeriod; }
            set { this.previousTargetDatePeriod = value; }
        }
        [JsonIgnore]
        public DatePeriod LastYearDatePeriod
        {
            get { return this.lastYearDatePeriod; }
            set { this.lastYearDatePeriod = value; }
        }
        [JsonIgnore]
        public DatePeriod PreviousDatePeriod
        {
            get { return this.previousDatePeriod; }
            set { this.previousDatePeriod = value; }
        }
        /// <summary>
        /// These are auto-properties, unlike the fields above. The LY group has no named backing
        /// fields, and the constructor touches only LastWeekDatePeriod, but all of them start null.
        /// </summary>
        [JsonIgnore]
        public DatePeriod LastWeekDatePeriod { get; set; }


        [JsonIgnore]
        public DatePeriod LYDatePeriod { get; set; }
        [JsonIgnore]
        public DatePeriod LYTargetDatePeriod { get; set; }
        [JsonIgnore]
        public DatePeriod LYLastYearDatePeriod { get; set; }
        [JsonIgnore]
        public DatePeriod LYPreviousDatePeriod { get; set; }
        [JsonIgnore]
        public DatePeriod LYLastWeekDatePeriod { get; set; }
        /// <summary>
        /// This flag is kept alongside the periods and is also excluded from JSON, so after
        /// deserialization it holds the constructor value, false.
        /// </summary>
        [JsonIgnore]
        public bool IsSimpleTotalTargetCalulated
        {
            get { return this.isSimpleTotalTargetCalulated; }
            set { this.isSimpleTotalTargetCalulated = value; }
        }
        [JsonIgnore]
        public bool IsSimpleCompTotalTargetCalulated
        {
            get { return this.isSimpleCompTotalTargetCalulated; }
            set { this.isSimpleCompTotalTargetCalulated = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// position and type start at 255 and reportColumnID at -1; code that builds columns by
        /// hand has to set these, since nothing here derives them.
        /// </summary>
        public ReportColumn()
        {
            reportColumnID = -1;
            type = (byte)255;
            storeAttributeID = null;
            position = 255;
            what = null;
            value = null;
            timeFrame = null;
            when = null;
            filterValue = null;
            reportFilterTypeID = null;
            sortDirection = null;

            datePeriod = null;
            lastYearDatePeriod = null;
            previousDatePeriod = null;
            LastWeekDatePeriod = null;
            isSimpleTotalTargetCalulated = false;
            isSimpleCompTotalTargetCalulated = false;
        }
        #endregion
    }
}
