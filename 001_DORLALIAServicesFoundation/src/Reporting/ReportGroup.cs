/*
 * Groups reports under a named, ordered entry and carries three lists: report summaries, schedules
 * and report schedule summaries. Both constructors give each instance its own empty lists. Clone
 * copies only the id, name, display order and default flag, so a clone never shares or inherits
 * the contents of those lists.
 */
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.Reporting
{
    [T4TS.TypeScriptInterface]
    public class ReportGroup
    {
        #region Members

        private int reportGroupID;
        private string name;
        private byte displayOrder;
        private bool isDefault;
        private List<ReportInfo> reports;
        private List<ReportSchedule> schedules;
        private List<ReportScheduleInfo> reportSchedules;

        #endregion
        #region Properties

        public int ReportGroupID
        {
            get { return this.reportGroupID; }
            set { this.reportGroupID = value; }
        }
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        public byte DisplayOrder
        {
            get { return this.displayOrder; }
            set { this.displayOrder = value; }
        }
        public bool IsDefault
        {
            get { return this.isDefault; }
            set { this.isDefault = value; }
        }
        public List<ReportInfo> Reports
        {
            get { return this.reports; }
            set { this.reports = value; }
        }
        public List<ReportSchedule> Schedules
        {
            get { return this.schedules; }
            set { this.schedules = value; }
        }
        /// <summary>
        /// The property name ReportsSchedules differs from its field reportSchedules; serializers
        /// and generated interfaces see the property name.
        /// </summary>
        public List<ReportScheduleInfo> ReportsSchedules
        {
            get { return this.reportSchedules; }
            set { this.reportSchedules = value; }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Constructs a report group with default members.
        /// </summary>
        public ReportGroup()
        {
            this.reportGroupID = -1;
            this.name = null;
            this.displayOrder = 0;
            this.isDefault = false;
            this.reports = new List<ReportInfo>();
            this.schedules = new List<ReportSchedule>();
            this.reportSchedules = new List<ReportScheduleInfo>();
        }

        /// <summary>
        /// Constructs a report group with the given members.
        /// </summary>
        public ReportGroup(int reportGroupID, string name, byte displayOrder, bool isDefault)
        {
            this.reportGroupID = reportGroupID;
            this.name = name;
            this.displayOrder = displayOrder;
            this.isDefault = isDefault;
            this.reports = new List<ReportInfo>();
            this.schedules = new List<ReportSchedule>();
            this.reportSchedules = new List<ReportScheduleInfo>();
        }
        #endregion

        /// <summary>
        /// Returns a new group with the same scalar values but new empty Reports, Schedules and
        /// ReportsSchedules lists, so callers that need the contents must copy them separately.
        /// Example: a group with id 4 and three reports clones to a group with id 4 and zero
        /// reports.
        /// </summary>
        public ReportGroup Clone()
        {
            // Built through the default constructor, whose empty lists are then replaced by
            // further new empty lists before returning.
            ReportGroup reportGroup = new ReportGroup();
            reportGroup.reportGroupID = this.reportGroupID;
            reportGroup.name = this.name;
            reportGroup.displayOrder = this.displayOrder;
            reportGroup.isDefault = this.isDefault;
            reportGroup.reports = new List<ReportInfo>();
            reportGroup.schedules = new List<ReportSchedule>();
            reportGroup.reportSchedules = new List<ReportScheduleInfo>();
            return reportGroup;
        }
    }
}
