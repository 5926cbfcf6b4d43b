/*
 * Groups past-due task results, a total count and a list of StoreWithPastDueTasks entries, exposed
 * to TypeScript through T4TS.
 */
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    [TypeScriptInterface()]
    public class PastDueTasksData
    {
        #region Member Variables

        private int pastDueTasksTotalCount;
        private List<StoreWithPastDueTasks> storesWithPastDueTasks;

        #endregion Member Variables

        #region Properties

        public int PastDueTasksTotalCount { get { return this.pastDueTasksTotalCount; } set { this.pastDueTasksTotalCount = value; } }
        public List<StoreWithPastDueTasks> StoresWithPastDueTasks { get { return this.storesWithPastDueTasks; } set { this.storesWithPastDueTasks = value; } }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Starts the count at -1, which no real count can be, and creates an empty list so the
        /// property is not null on a fresh instance.
        /// </summary>
        public PastDueTasksData()
        {
            this.pastDueTasksTotalCount = -1;
            this.storesWithPastDueTasks = new List<StoreWithPastDueTasks>();

        }

        #endregion Constructors
    }

}
