/*
 * Describes a project and its list of Task items, marked for T4TS TypeScript interface generation.
 * Values are stored in private fields behind plain get/set properties with no checks, so the task
 * list can be replaced, or set to null, by any caller.
 */
using System;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    [TypeScriptInterface()]
    public class Project
    {
        #region Member Variables

        private int projectID;
        private string projectDescription;
        private string projectTitle;
        private bool isPublished;
        private Nullable<int> taskStoreGroupID;
        private Nullable<int> taskLocationID;
        private Nullable<int> storeAttributeID;
        private Nullable<DateTime> startDate;
        private Nullable<DateTime> endDate;
        /// <summary>
        /// Tasks belonging to the project; the constructor creates it empty.
        /// </summary>
        private List<Task> projectTask;

        #endregion Member Variables

        #region Properties

        public int ProjectID { get { return this.projectID; } set { this.projectID = value; } }
        public string ProjectDescription { get { return this.projectDescription; } set { this.projectDescription = value; } }
        public string ProjectTitle { get { return this.projectTitle; } set { this.projectTitle = value; } }
        public List<Task> ProjectTask { get { return this.projectTask; } set { this.projectTask = value; } }
        public bool IsPublished { get { return this.isPublished; } set { this.isPublished = value; } }
        public Nullable<int> TaskStoreGroupID { get { return this.taskStoreGroupID; } set { this.taskStoreGroupID = value; } }
        public Nullable<int> TaskLocationID { get { return this.taskLocationID; } set { this.taskLocationID = value; } }
        public Nullable<int> StoreAttributeID { get { return this.storeAttributeID; } set { this.storeAttributeID = value; } }
        public Nullable<DateTime> StartDate { get { return this.startDate; } set { this.startDate = value; } }
        public Nullable<DateTime> EndDate { get { return this.endDate; } set { this.endDate = value; } }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// A new project starts unpublished with an empty task list, -1 for the project, location
        /// and store attribute IDs, and 1 for the store group ID. The start and end dates are not
        /// assigned, so they keep the Nullable&lt;DateTime&gt; default of null.
        /// </summary>
        public Project()
        {
            this.projectID = -1;
            this.projectDescription = null;
            this.projectTitle = null;
            this.isPublished = false;
            this.projectTask = new List<Task>();
            this.taskStoreGroupID = 1;
            this.taskLocationID = -1;
            this.storeAttributeID = -1;
        }

        #endregion Constructors
    }
}
