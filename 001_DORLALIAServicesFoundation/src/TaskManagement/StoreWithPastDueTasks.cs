/*
 * Describes one store with past-due tasks: its identity, how many tasks are overdue and an
 * optional work-effort figure, marked for T4TS TypeScript interface generation.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    [TypeScriptInterface()]
    public class StoreWithPastDueTasks
    {
        #region Member Variables

        private int storeID;
        private string storeCode;
        private string storeName;
        private int tasksCount;
        private Nullable<double> workEffort;

        #endregion Member Variables

        #region Properties

        public int StoreID { get { return this.storeID; } set { this.storeID = value; } }
        public string StoreCode { get { return this.storeCode; } set { this.storeCode = value; } }
        public string StoreName { get { return this.storeName; } set { this.storeName = value; } }
        public int TasksCount { get { return this.tasksCount; } set { this.tasksCount = value; } }
        public Nullable<double> WorkEffort { get { return this.workEffort; } set { this.workEffort = value; } }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Uses -1 for both the store ID and the task count as not-yet-set markers, unlike the null
        /// work effort, which simply has no value.
        /// </summary>
        public StoreWithPastDueTasks()
        {
            this.storeID = -1;
            this.storeCode = null;
            this.storeName = null;
            this.tasksCount = -1;
            this.workEffort = null;
        }

        #endregion Constructors
    }

}
