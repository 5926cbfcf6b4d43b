/*
 * Holds one task as shown on a calendar, with a date range, and turns it into a Task through
 * ConvertToTask. The class is marked for T4TS, which generates a TypeScript interface from its
 * public properties. Fields and properties are plain mutable pairs, and the parameterless
 * constructor fills in sentinel defaults that callers can compare against.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    [TypeScriptInterface()]
    public class CalendarTask
    {
        #region Member Variables

        private int taskID;
        private string taskNumber;
        private string name;
        private string description;
        private byte status;
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Nullable so a task can have no category; the constructor leaves it null.
        /// </summary>
        private Nullable<int> taskCategoryID;
        private int completedBy;
        private Nullable<double> hours;
        private string comments;
        private string reason;
        private Nullable<int> eventPostMortemID;
        private Nullable<int> assignedTo;
        private string assignedToIDs;

        #endregion Member Variables

        #region Properties

        public int TaskID { get { return this.taskID; } set { this.taskID = value; } }
        public string TaskNumber { get { return this.taskNumber; } set { this.taskNumber = value; } }
        public string Name { get { return this.name; } set { this.name = value; } }
        public string Description { get { return this.description; } set { this.description = value; } }
        public byte Status { get { return this.status; } set { this.status = value; } }
        public DateTime StartDate { get { return this.startDate; } set { this.startDate = value; } }
        public DateTime EndDate { get { return this.endDate; } set { this.endDate = value; } }
        public Nullable<int> TaskCategoryID { get { return this.taskCategoryID; } set { this.taskCategoryID = value; } }
        public int CompletedBy { get { return this.completedBy; } set { this.completedBy = value; } }
        public Nullable<double> Hours { get { return this.hours; } set { this.hours = value; } }
        public string Comments { get { return this.comments; } set { this.comments = value; } }
        public string Reason { get { return this.reason; } set { this.reason = value; } }
        public Nullable<int> EventPostMortemID { get { return this.eventPostMortemID; } set { this.eventPostMortemID = value; } }
        public string AssignedToIDs { get { return this.assignedToIDs; } set { this.assignedToIDs = value; } }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Sets sentinels rather than leaving language defaults: -1 for the task ID and the
        /// completer, and an open range from DateTime.MinValue to DateTime.MaxValue. The nullable
        /// post-mortem ID gets -1 rather than null, so code testing HasValue on EventPostMortemID
        /// sees true on a fresh instance, while the category ID and hours stay null.
        /// </summary>
        public CalendarTask()
        {
            this.taskID = -1;
            this.taskNumber = null;
            this.name = null;
            this.description = null;
            this.status = 0;
            this.startDate = DateTime.MinValue;
            this.endDate = DateTime.MaxValue;
            this.taskCategoryID = null;
            this.completedBy = -1;
            this.hours = null;
            this.comments = null;
            this.reason = null;
            this.eventPostMortemID = -1;
            this.assignedTo = -1;
            this.assignedToIDs = null;
        }

        #endregion Constructors

        #region Functions
        /// <summary>
        /// Builds a new Task by copying field values one by one in an object initializer. Only the
        /// properties named in the initializer are carried over, so the calendar date range stays
        /// on this object, and any field added to this class must also be added to the initializer
        /// to reach the Task.
        /// </summary>
        public Task ConvertToTask()
        {
            Task task = new Task()
            {
                TaskID = this.taskID,
                TaskNumber = this.taskNumber,
                Name = this.name,
                Description = this.description,
                Status = this.status,
                TaskCategoryID = this.taskCategoryID,
                CompletedBy = this.completedBy,
                Hours = this.hours,
                Comments = this.comments,
                Reason = this.reason,
                EventPostMortemID = this.eventPostMortemID,
                AssignedToIDs = this.assignedToIDs,
            };
            return task;
        }

        #endregion
    }
}
