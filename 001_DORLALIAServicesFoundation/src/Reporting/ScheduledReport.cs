/*
 * Describes one report placed in a report schedule: the schedule, the location, store or store
 * attribute, the date range, location filter, currency and display order, plus the Report or
 * TAReport object it refers to. The full constructor creates a Report holding only the given
 * report ID and leaves TAReport null. The parameterless constructor leaves both null, so callers
 * must check before reading either.
 */
using System;
using System.Data.SqlClient;
using DORLALIA.Services.Foundation.Common;
using System.Net.Sockets;
using DORLALIA.Services.Foundation.EmployeeManagement;
using T4TS;

namespace DORLALIA.Services.Foundation.Reporting
{
    [TypeScriptInterface]
    public class ScheduledReport
    {
        private int scheduledReportID;
        private int reportScheduleID;
        private int? locationID;
        private int? storeID;
        private int? storeAttributeID;
        /// <summary>
        /// dateRangeType, startDate and endDate are stored independently; nothing here checks that
        /// startDate precedes endDate.
        /// </summary>
        private byte? dateRangeType;
        private DateTime? startDate;
        private DateTime? endDate;
        private ReportLocationFilters reportFilter;
        private int? currencyID;
        /// <summary>
        /// Stored as a byte, so display positions range from 0 to 255.
        /// </summary>
        private byte displayOrder;

        private Report report;
        private TAReport taReport;

        public int ScheduledReportID { get { return scheduledReportID; } set { scheduledReportID = value; } }
        public int ReportScheduleID { get { return reportScheduleID; } set { reportScheduleID = value; } }
        public int? LocationID { get { return locationID; } set { locationID = value; } }
        public int? StoreID { get { return storeID; } set { storeID = value; } }
        public int? StoreAttributeID { get { return storeAttributeID; } set { storeAttributeID = value; } }
        public byte? DateRangeType { get { return dateRangeType; } set { dateRangeType = value; } }
        public DateTime? StartDate { get { return startDate; } set { startDate = value; } }
        public DateTime? EndDate { get { return endDate; } set { endDate = value; } }
        public ReportLocationFilters ReportFilter { get { return reportFilter; } set { reportFilter = value; } }
        public int? CurrencyID { get { return currencyID; } set { currencyID = value; } }
        public byte DisplayOrder { get { return displayOrder; } set { displayOrder = value; } }

        public Report Report { get { return report; } set { report = value; } }
        public TAReport TAReport { get { return taReport; } set { taReport = value; } }

        public ScheduledReport()
        {
            scheduledReportID = -1;
            reportScheduleID = -1;
            locationID = null;
            storeID = null;
            storeAttributeID = null;
            dateRangeType = null;
            startDate = null;
            endDate = null;
            // ByLocationAccess applies when no filter is given; the full constructor takes the
            // filter from its caller instead.
            reportFilter = ReportLocationFilters.ByLocationAccess;
            currencyID = null;
            displayOrder = default(byte);

            report = null;
            taReport = null;
        }

        /// <summary>
        /// reportID is not kept as a field of its own. It lives only in the new Report and is read
        /// back as Report.ReportID, so replacing Report through its setter drops that ID.
        /// </summary>
        public ScheduledReport(int scheduledReportID, int reportScheduleID, int reportID, int? locationID, int? storeID, int? storeAttributeID, byte? dateRangeType, DateTime? startDate, DateTime? endDate, ReportLocationFilters reportFilter, int? currencyID, byte displayOrder)
        {
            this.scheduledReportID = scheduledReportID;
            this.reportScheduleID = reportScheduleID;
            this.locationID = locationID;
            this.storeID = storeID;
            this.storeAttributeID = storeAttributeID;
            this.dateRangeType = dateRangeType;
            this.startDate = startDate;
            this.endDate = endDate;
            this.reportFilter = reportFilter;
            this.currencyID = currencyID;
            this.displayOrder = displayOrder;

            // Only ReportID is set here; the other Report members hold whatever Report's own
            // constructor gives them.
            report = new Report();
            report.ReportID = reportID;
            taReport = null;            

        }
    }
}
