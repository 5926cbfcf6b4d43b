using DORLALIA.Services.Foundation.Administration;
using System;
using System.Linq;

namespace DORLALIA.Services.Foundation.StoreVisit
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    /// <remarks>This class is used to display the My Scheduled Visits list from the store visit section. The reason for this class is that the completedCount property
    /// Is a subquery to calculate the number of visits completed for this schedule.</remarks>
    [T4TS.TypeScriptInterface]
    public class OpenScheduledVisits
    {
        #region [ Public Properties ]

        /// <summary>
        /// CompletedCount and NotCompletedCount count visits for the schedule. AuditScore and
        /// DateString are carried as text ready to display.
        /// </summary>
        public int ScheduledReviewID { get; set; }
        public string ScheduledReviewName { get; set; }
        public int CompletedCount { get; set; }
        public int NotCompletedCount { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int TotalActionItems { get; set; }
        public int CompletedActionItems { get; set; }
        public string AuditScore { get; set; }
        public string DateString { get; set; }

        #endregion [ End Public Properties ]
    }
}
