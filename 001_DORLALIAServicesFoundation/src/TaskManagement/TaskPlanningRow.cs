/*
 * Plain row of task planning figures: identity, dates, category, work effort and store completion
 * counts. PercentComplete and AvgProjectedWorkEffort are stored as given; nothing here derives
 * them from StoreCount, CompletedCount or WorkEffort, and WorkEffort is the only nullable figure.
 */
using System;
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class TaskPlanningRow
    {
        #region [ Public Properties ]

        public int TaskID { get; set; }
        public int TaskNumber { get; set; }
        public string Name { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int TaskCategoryID { get; set; }
        public double? WorkEffort { get; set; }
        public int StoreCount { get; set; }
        public int CompletedCount { get; set; }
        public double PercentComplete { get; set; }
        public double AvgProjectedWorkEffort { get; set; }

        #endregion [ End Public Properties ]
    }
}
