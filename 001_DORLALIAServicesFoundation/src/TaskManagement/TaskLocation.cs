/*
 * Describes where and when a task applies: an optional location, store, store attribute, task
 * store group or explicit list of store IDs, plus a date window and an optional estimated work
 * effort. The parameterless constructor leaves every target null and sets the widest possible
 * window, MinValue to MaxValue. The other two constructors take the store ID list either as a
 * comma-separated string, parsed by AddToCustomStoreGroup, or as a list that is copied. IsEmpty
 * reports whether any target is set, ClearLocations removes the targets, and Clone makes a copy
 * with its own store ID list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class TaskLocation
    {
        private int? locationID;
        private int? storeID;
        private int? storeAttributeID;
        /// <summary>
        /// Every constructor and Clone leave this non-null, and IsEmpty and ClearLocations call
        /// members on it directly; the CustomStoreGroup setter is the only path here that can store
        /// null.
        /// </summary>
        private List<int> customStoreGroup;
        private int? taskStoreGroupID;
        private DateTime startDate;
        private DateTime endDate;
        private double? estimatedWorkEffort;
        private int? taskLocationID;

        #region [ Public Properties ]

        public int? LocationID
        {
            get { return this.locationID; }
            set { this.locationID = value; }
        }

        public int? StoreID
        {
            get { return this.storeID; }
            set { this.storeID = value; }
        }

        public int? StoreAttributeID
        {
            get { return this.storeAttributeID; }
            set { this.storeAttributeID = value; }
        }

        public List<int> CustomStoreGroup
        {
            get
            {
                return this.customStoreGroup;
            }

            set { this.customStoreGroup = value; }
        }

        public int? TaskStoreGroupID
        {
            get { return this.taskStoreGroupID; }
            set { this.taskStoreGroupID = value; }
        }

        public DateTime StartDate
        {
            get { return this.startDate; }
            set { this.startDate = value; }
        }

        public DateTime EndDate
        {
            get { return this.endDate; }
            set { this.endDate = value; }
        }

        public double? EstimatedWorkEffort
        {
            get { return this.estimatedWorkEffort; }
            set { this.estimatedWorkEffort = value; }
        }

        public int? TaskLocationID
        {
            get { return this.taskLocationID; }
            set { this.taskLocationID = value; }
        }
        #endregion [ End Public Properties]

        #region [ Public Properties ]

        public bool IsEmpty
        {
            get
            {
                // True only when no target of any kind is set. Dates, EstimatedWorkEffort and
                // TaskLocationID are not considered, so a location with StoreID 5 is not empty,
                // while one with only a date window is.
                return !locationID.HasValue && !storeID.HasValue && !storeAttributeID.HasValue && !taskStoreGroupID.HasValue && customStoreGroup.Count==0;
            }
        }
            
        #endregion [ End Public Properties]

        public TaskLocation()
        {
            this.locationID = null;
            this.storeID = null;
            this.storeAttributeID = null;
            this.customStoreGroup = new List<int>();
            this.taskStoreGroupID = null;
            this.startDate = DateTime.MinValue;
            this.endDate = DateTime.MaxValue;
            this.estimatedWorkEffort = null;
            this.TaskLocationID = null;
        }

        public TaskLocation(int? locationID, int? storeID, int? storeAttributeID, string customStoreGroup, DateTime startDate, DateTime endDate, double? estimatedWorkEffort)
        {
            this.locationID = locationID;
            this.storeID = storeID;
            this.storeAttributeID = storeAttributeID;
            // customStoreGroup is still null at this point, so AddToCustomStoreGroup creates the
            // list before parsing. taskStoreGroupID is not a parameter and stays null.
            AddToCustomStoreGroup(customStoreGroup);
            this.startDate = startDate;
            this.endDate = endDate;
            this.estimatedWorkEffort = estimatedWorkEffort;
            this.TaskLocationID = null;
        }

        public TaskLocation(int? locationID, int? storeID, int? storeAttributeID, List<int> customStoreGroup, DateTime startDate, DateTime endDate, double? estimatedWorkEffort)
        {
            this.locationID = locationID;
            this.storeID = storeID;
            this.storeAttributeID = storeAttributeID;
            // Copies the caller's list so later changes to it do not reach this location; a null
            // argument gives an empty group.
            this.customStoreGroup = new List<int>();
            if (customStoreGroup != null)
            {
                this.customStoreGroup.AddRange(customStoreGroup);
            }
            
            this.startDate = startDate;
            this.endDate = endDate;
            this.estimatedWorkEffort = estimatedWorkEffort;
            this.TaskLocationID = null;
        }

        public TaskLocation Clone()
        {
            // Every field is copied. The store ID list is rebuilt, and the rest are value or
            // nullable value types, so the copy shares no mutable state with the source.
            TaskLocation taskLocation = new TaskLocation();
            taskLocation.locationID = this.locationID;
            taskLocation.storeID = this.StoreID;
            taskLocation.storeAttributeID = this.storeAttributeID;
            taskLocation.customStoreGroup = new List<int>();
            taskLocation.customStoreGroup.AddRange(this.customStoreGroup);
            taskLocation.taskStoreGroupID = this.taskStoreGroupID;
            taskLocation.startDate = this.startDate;
            taskLocation.endDate = this.endDate;
            taskLocation.estimatedWorkEffort = this.estimatedWorkEffort;
            taskLocation.taskLocationID = this.taskLocationID;

            return taskLocation;
        }

        /// <summary>
        /// Replaces rather than appends, because the list is cleared first. For "12, 7,abc,12" the
        /// result is [12, 7]: int.TryParse accepts the padded " 7", skips "abc", and drops the
        /// second 12 as a duplicate. Null or empty input leaves the list empty.
        /// </summary>
        public void AddToCustomStoreGroup(string storeIDs)
        {
            if (customStoreGroup != null)
            {
                customStoreGroup.Clear();
            }
            else
            {
                customStoreGroup = new List<int>();
            }

            if (!string.IsNullOrEmpty(storeIDs))
            {
                int storeID;
                foreach (var sid in storeIDs.Split(','))
                {
                    if (int.TryParse(sid, out storeID) && !customStoreGroup.Contains(storeID))
                    {
                        customStoreGroup.Add(storeID);
                    }
                }
            }
        }

        /// <summary>
        /// Removes every target, including TaskLocationID, but keeps taskStoreGroupID, the dates
        /// and the work effort, so IsEmpty is true afterwards only if no task store group was set.
        /// </summary>
        public void ClearLocations()
        {
            this.locationID = null;
            this.storeID = null;
            this.storeAttributeID = null;
            this.customStoreGroup.Clear();
            this.taskLocationID = null;
        }

    }
}
