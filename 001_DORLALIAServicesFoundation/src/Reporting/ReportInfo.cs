/*
 * Holds a short summary of a report for listings: parent id, report id, name, type codes, creation
 * date, custom store group flag, row detail type, and the id of the report it was copied from.
 * Three constructors fill it: one with defaults, one with every value given, and one that copies a
 * report under a new parent.
 */
using System;
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.Reporting
{
    [T4TS.TypeScriptInterface]
    public class ReportInfo
    {
        #region Members

        private int parentID;
        private int reportID;
        private string name;
        private byte reportType;
        private PredefinedReportTypes predefinedType;
        private DateTime createdDate;
        private bool hasCustomStoreGroup;
        private byte rowDetailType;
        private int copiedReportID;
        
        #endregion
        #region Properties

        public int ParentID
        {
            get { return this.parentID; }
            set { this.parentID = value; }
        }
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
        public byte ReportType
        {
            get { return this.reportType; }
            set { this.reportType = value; }
        }
        public PredefinedReportTypes PredefinedType
        {
            get { return this.predefinedType; }
            set { this.predefinedType = value; }
        }
        public DateTime CreatedDate
        {
            get { return this.createdDate; }
            set { this.createdDate = value; }
        }
        public bool HasCustomStoreGroup
        {
            get { return this.hasCustomStoreGroup; }
            set { this.hasCustomStoreGroup = value; }
        }
        public int CopiedReportID
        {
            get { return this.copiedReportID; }
            set { this.copiedReportID = value; }
        }
        public byte RowDetailType
        {
            get { return this.rowDetailType; }
            set { this.rowDetailType = value; }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Defaults are -1 for the ids and DateTime.MinValue for the date, and 0 rather than 255
        /// for the byte codes.
        /// </summary>
        public ReportInfo()
        {
            this.parentID = -1;
            this.reportID = -1;
            this.name = null;
            this.reportType = 0;
            this.predefinedType = PredefinedReportTypes.None;
            this.createdDate = DateTime.MinValue;
            this.hasCustomStoreGroup = false;
            this.copiedReportID = -1;
            this.rowDetailType = 0;
        }
        
        public ReportInfo(int parentID, int reportID, string name, byte reportType, PredefinedReportTypes predefinedType, DateTime createdDate, bool hasCustomStoreGroup, byte rowDetailType)
        {
            this.parentID = parentID;
            this.reportID = reportID;
            this.name = name;
            this.reportType = reportType;
            this.predefinedType = predefinedType;
            this.createdDate = createdDate;
            this.hasCustomStoreGroup = hasCustomStoreGroup;
            this.rowDetailType = rowDetailType;
            // copiedReportID is not a parameter here, so a report built with explicit values is
            // never marked as a copy.
            this.copiedReportID = -1;
        }
        
        /// <summary>
        /// Makes an unsaved copy under parentID: reportID becomes -1 and copiedReportID records the
        /// source's reportID. Example: copying a report with id 42 under parent 7 gives parentID 7,
        /// reportID -1 and copiedReportID 42. reportToCopy must not be null. createdDate is not
        /// assigned, so it keeps default(DateTime), which equals DateTime.MinValue, the same value
        /// the default constructor sets.
        /// </summary>
        public ReportInfo(int parentID, ReportInfo reportToCopy)
        {
            this.parentID = parentID;
            this.reportID = -1;
            this.name = reportToCopy.name;
            this.reportType = reportToCopy.reportType;
            this.predefinedType = reportToCopy.predefinedType;
            this.hasCustomStoreGroup = reportToCopy.HasCustomStoreGroup;
            this.rowDetailType = reportToCopy.RowDetailType;
            this.copiedReportID = reportToCopy.reportID;
        }
        #endregion
    }
}
