using DORLALIA.Services.Foundation.Administration;
using System.Collections.Generic;
using System.Linq;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class TaskStoreGroup
    {
        private int taskStoreGroupID;
        private int? taskStoreGroupParentID;
        private string name;
        private bool isEdited;
        private List<int> storeIDs;
        private List<TaskStoreGroup> taskStoreGroups;
        private List<SoftAddName> softAddNames;

        /// <summary>
        /// gets or sets the TaskStoreGroupID value
        /// </summary>
        public int TaskStoreGroupID
        {
            get { return this.taskStoreGroupID; }
            set { this.taskStoreGroupID = value; }
        }

        /// <summary>
        /// gets or sets the TaskStoreGroupParentID value
        /// </summary>
        public int? TaskStoreGroupParentID
        {
            get { return this.taskStoreGroupParentID; }
            set { this.taskStoreGroupParentID = value; }
        }

        /// <summary>
        /// gets or sets the Name value
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// gets or sets the IsEdited value; this is a flag to tell the tier if the object's data 
        /// has been edited, if the data has not been edited, there is no need to save the data
        /// </summary>
        public bool IsEdited
        {
            get { return this.isEdited; }
            set { this.isEdited = value; }
        }

        /// <summary>
        /// gets the StoreIDs value
        /// </summary>
        public List<int> StoreIDs
        {
            // This is read-only. Store IDs can only be set through the constructor, or by changing
            // the returned list itself.
            get { return this.storeIDs; }
        }

        /// <summary>
        /// gets or sets the TaskStoreGroups value
        /// </summary>
        public List<TaskStoreGroup> TaskStoreGroups
        {
            get { return this.taskStoreGroups; }
            set { this.taskStoreGroups = value; }
        }

        /// <summary>
        /// gets or sets the SoftAddNames value
        /// </summary>
        public List<SoftAddName> SoftAddNames
        {
            get { return this.softAddNames; }
            set { this.softAddNames = value; }
        }

        /// <summary>
        /// Initializes a new instance of the TaskStoreGroup class
        /// </summary>
        public TaskStoreGroup()
        {
            this.taskStoreGroupID = -1;
            this.taskStoreGroupParentID = null;
            this.name = null;
            this.isEdited = false;
            this.storeIDs = new List<int>();
            this.taskStoreGroups = new List<TaskStoreGroup>();
            this.softAddNames = new List<SoftAddName>();
        }

        /// <summary>
        /// Initializes a new instance of the TaskStoreGroup class
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public TaskStoreGroup(int taskStoreGroupID
            , int? taskStoreGroupParentID
            , string name
            , bool isEdited = false
            , List<int> storeIDs = null)
        {
            this.taskStoreGroupID = taskStoreGroupID;
            this.taskStoreGroupParentID = taskStoreGroupParentID;
            this.name = name;
            this.isEdited = isEdited;
            // Only a group with a parent keeps the given store IDs, and they are copied into a new
            // list. For a top-level group the list is always empty, even if IDs are passed in.
            if (this.taskStoreGroupParentID.HasValue && storeIDs != null) // The store group is not parent group, so only it can contain stores
                this.storeIDs = new List<int>(storeIDs.ToArray());
            else 
                this.storeIDs = new List<int>();
            this.taskStoreGroups = new List<TaskStoreGroup>();
            this.softAddNames = new List<SoftAddName>();
        }

    }
}
