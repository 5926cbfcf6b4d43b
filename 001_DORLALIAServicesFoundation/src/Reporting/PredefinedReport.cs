using System.Data.Common;
using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.Reporting
{
    [TypeScriptInterface]
    public class PredefinedReport
    {
        #region Properties

        private string name;
        /// <summary>
        /// Name of the report
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private short groupID;
        /// <summary>
        /// ID of the predefined report group
        /// </summary>
        public short GroupID
        {
            get { return groupID; }
            set { groupID = value; }
        }

        private short displayOrder;
        /// <summary>
        /// Order it is displayed in within the group
        /// </summary>
        public short DisplayOrder
        {
            get { return displayOrder; }
            set { displayOrder = value; }
        }

        private string description;
        /// <summary>
        /// Description of the report
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        private int predefinedReportID;
        /// <summary>
        /// ID of the predefined report
        /// </summary>
        public int PredefinedReportID
        {
            get { return predefinedReportID; }
            set { predefinedReportID = value; }
        }

        #endregion

        #region Constructors

        public PredefinedReport()
        {
            this.name = null;
            // A value of -1 in each numeric field and null in the text fields mark a report that
            // has not been loaded.
            this.groupID = -1;
            this.displayOrder = -1;
            this.description = null;
            this.predefinedReportID = -1;
        }

        #endregion
    }
}
