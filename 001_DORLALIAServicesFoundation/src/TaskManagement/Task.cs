/*
 * Holds one task as passed between the service and its callers: its identity and text, scheduling
 * (Recurrence, dates, duration), completion details, post-mortem fields, assignees, pictures,
 * attachments and the locations it applies to. The class is marked with T4TS.TypeScriptInterface
 * for TypeScript interface generation. Most properties only read and write a private field.
 * RecurrenceType and Assignees instead derive their values from the recurrence and assignedToIDs
 * fields. The parameterless constructor sets -1 or null defaults and empty lists, the long
 * constructor takes values from the caller, and Clone copies an existing task field by field into
 * fresh lists.
 */
using DORLALIA.Services.Foundation.Administration;
using DORLALIA.Services.Foundation.AtAGlance;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.Reporting;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DORLALIA.Services.Foundation.TaskManagement
{

    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class Task
    {

        /// <summary>
        /// Starts at -1 from the parameterless constructor; Clone copies it, so a clone carries the
        /// same ID as its source.
        /// </summary>
        private int taskID;
        private string taskNumber;
        private string name;
        private string description;
        /// <summary>
        /// May be null; RecurrenceType then reports RecurrenceType.None instead of failing.
        /// </summary>
        private Recurrence recurrence;
        private string fileName;
        private bool trackCompletion;
        private bool isComplete;
        /// <summary>
        /// Backs IsPhotoRequired; both constructors and Clone write it directly.
        /// </summary>
        private bool isPhotoRequired { get; set; }
        /// <summary>
        /// Set to 1 by the parameterless constructor; the long constructor stores whatever the
        /// caller passes, with no range check.
        /// </summary>
        private int taskDuration;
        /// <summary>
        /// Neither constructor nor Clone assigns this, so it stays null until set through
        /// Recipients.
        /// </summary>
        private ObservableCollection<ReportScheduleRecipient> recipients;
        private int? taskCategoryID;
        private string users;
        private string emailAddresses;
        private int? alertType;
        private DateTime? taskStatusAlertDate;
        // completion
        private byte status;
        /// <summary>
        /// Like status, the completedBy, hours and comments fields are set by neither constructor,
        /// so they keep their type defaults (0 or null) until assigned; Clone copies all four.
        /// </summary>
        private int completedBy;
        private double? hours;
        private string comments;
        /// <summary>
        /// Both constructors start this as an empty list; Clone gives the copy a new list holding
        /// the same TaskLocation objects.
        /// </summary>
        private List<TaskLocation> taskLocations;
        // post mortem
        private string reason;
        private DateTime startDate;
        private DateTime endDate;
        private bool isCritical;
        private int? eventPostMortemID;
        /// <summary>
        /// Comma-separated integer IDs; Assignees parses and rebuilds this string, so it is the
        /// only stored form of that list. AssignedTo is a separate value, and nothing here keeps
        /// the two in step.
        /// </summary>
        private string assignedToIDs;

        private int? tempAttachmentID;
        private string attachment;
        /// <summary>
        /// The parameterless constructor sets 0, while the long constructor leaves it null, so a
        /// HasValue test gives different answers depending on how the task was built.
        /// </summary>
        private double? customWeight;
        // pictures
        private List<TaskPictures> taskPictures;
        private int? communicationID;
        private int fileID;
        private string documentFileName;
        private string content;
        private string documentName;
        private string surveyName;
        private int? surveyID;
        /// <summary>
        /// Created empty by the parameterless constructor; Clone gives the copy its own list of the
        /// same TaskAttachment objects.
        /// </summary>
        private List<TaskAttachment> taskAttachments;
        private bool isImported;
        private string notes;
        private bool isDeleted;

        public bool IsCritical
        {
            get { return this.isCritical; }
            set { this.isCritical = value; }
        }

        /// <summary>
        /// Gets or sets the notes added when completing a task.
        /// </summary>
        public string Notes
        {
            get { return this.notes; }
            set { this.notes = value; }
        }

        public bool IsPhotoRequired
        {
            get { return this.isPhotoRequired; }
            set { this.isPhotoRequired = value; }
        }

        /// <summary>
        /// gets or sets the TaskID value
        /// </summary>
        public int TaskID
        {
            get { return this.taskID; }
            set { this.taskID = value; }
        }

        /// <summary>
        /// gets or sets the TaskNumber value
        /// </summary>
        public string TaskNumber
        {
            get { return this.taskNumber; }
            set { this.taskNumber = value; }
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
        /// gets or sets the Description value
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        /// <summary>
        /// gets or sets the Recipients value
        /// </summary>
        public ObservableCollection<ReportScheduleRecipient> Recipients
        {
            get { return this.recipients; }
            set { this.recipients = value; }
        }

        /// <summary>
        /// Null unless set; both constructors default it to null when none is passed.
        /// </summary>
        public DateTime? TaskStatusAlertDate
        {
            get
            {
                return this.taskStatusAlertDate;
            }

            set { this.taskStatusAlertDate = value; }
        }

        /// <summary>
        /// gets or sets the Recurrence value
        /// </summary>
        public Recurrence Recurrence
        {
            get { return this.recurrence; }
            set { this.recurrence = value; }
        }

        /// <summary>
        /// gets or sets the FileName value
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }
            set { this.fileName = value; }
        }

        /// <summary>
        /// gets or sets the TrackCompletion value
        /// </summary>
        public bool TrackCompletion
        {
            get { return this.trackCompletion; }
            set { this.trackCompletion = value; }
        }

        /// <summary>
        /// gets or sets the IsComplete value
        /// </summary>
        public bool IsComplete
        {
            get { return this.isComplete; }
            set { this.isComplete = value; }
        }

        /// <summary>
        /// gets the RecurrenceType value
        /// </summary>
        public string RecurrenceType
        {
            // Returns the value as text: "None" when no recurrence is set, otherwise the ToString
            // of recurrence.RecurrenceType.
            get
            {
                if (this.recurrence == null)
                    return Common.RecurrenceType.None.ToString();
                else
                    return this.recurrence.RecurrenceType.ToString();
            }
            // Assigning this property has no effect; to change the reported type, set Recurrence
            // instead.
            set { }
        }

        /// <summary>
        /// gets or sets the TaskDuration value
        /// </summary>
        /// <remarks>This is the difference in number of days between the start and end date.</remarks>
        public int TaskDuration
        {
            get { return this.taskDuration; }
            set { this.taskDuration = value; }
        }

        /// <summary>
        /// gets or sets the TaskCategoryID value
        /// </summary>
        public int? TaskCategoryID
        {
            get { return this.taskCategoryID; }
            set { this.taskCategoryID = value; }
        }

        /// <summary>
        /// gets or sets the Users value
        /// </summary>
        public string Users
        {
            get { return this.users; }
            set { this.users = value; }
        }

        /// <summary>
        /// gets or sets the EmailAddresses value
        /// </summary>
        public string EmailAddresses
        {
            get { return this.emailAddresses; }
            set { this.emailAddresses = value; }
        }

        /// <summary>
        /// gets or sets the AlertType value
        /// </summary>
        public int? AlertType
        {
            get { return this.alertType; }
            set { this.alertType = value; }
        }

        public byte Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        public int CompletedBy
        {
            get { return this.completedBy; }
            set { this.completedBy = value; }
        }

        public double? Hours
        {
            get { return this.hours; }
            set { this.hours = value; }
        }

        public string Comments
        {
            get { return this.comments; }
            set { this.comments = value; }
        }

        public List<TaskLocation> TaskLocations
        {
            get { return this.taskLocations; }
            set { this.taskLocations = value; }
        }


        public string Reason
        {
            get { return this.reason; }
            set { this.reason = value; }
        }

        /// <summary>
        /// Neither constructor sets StartDate or EndDate, so both read DateTime.MinValue until
        /// assigned; Clone copies them.
        /// </summary>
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
        
        /// <summary>
        /// -1 from the parameterless constructor; the long constructor stores whatever is passed,
        /// including null.
        /// </summary>
        public int? EventPostMortemID
        {
            get { return this.eventPostMortemID; }
            set { this.eventPostMortemID = value; }
        }
        
        /// <summary>
        /// Auto-property kept apart from assignedToIDs and Assignees; the long constructor sets it
        /// from assignedTo and Clone copies it.
        /// </summary>
        public int? AssignedTo { get; set; }

        public string AssignedToIDs
        {
            get { return this.assignedToIDs; }
            set { this.assignedToIDs = value; }
        }

        public int? TempAttachmentID
        {
            get { return this.tempAttachmentID; }
            set { this.tempAttachmentID = value; }
        }

        public string Attachment
        {
            get { return this.attachment; }
            set { this.attachment = value; }
        }

        public double? CustomWeight
        {
            get { return this.customWeight; }
            set { this.customWeight = value; }
        }


        public List<TaskPictures> TaskPictures
        {
            get { return this.taskPictures; }
            set { this.taskPictures = value; }
        }

        public int? CommunicationID
        {
            get { return this.communicationID; }
            set { this.communicationID = value; }
        }

        public int FileID
        {
            get { return this.fileID; }
            set { this.fileID = value; }
        }

        public string DocumentFileName
        {
            get { return this.documentFileName; }
            set { this.documentFileName = value; }
        }

        public string Content
        {
            get { return this.content; }
            set { this.content = value; }
        }

        public string DocumentName
        {
            get { return this.documentName; }
            set { this.documentName = value; }
        }
        
        public string SurveyName
        {
            get { return this.surveyName; }
            set { this.surveyName = value; }
        }
        
        public int? SurveyID
        {
            get { return this.surveyID; }
            set { this.surveyID = value; }
        }

        public List<TaskAttachment> TaskAttachments
        {
            get { return this.taskAttachments; }
            set { this.taskAttachments = value; }
        }

        public bool IsImported
        {
            get { return this.isImported; }
            set { this.isImported = value; }
        }


        /// <summary>
        /// Parsed view of AssignedToIDs. Each read builds a new list, so adding to the returned
        /// list does not change the task; to change assignees, assign a whole list.
        /// </summary>
        public List<int> Assignees
        {
            get 
            {
                if (this.assignedToIDs != null)
                {
                    // Splitting "3,7,,12" with RemoveEmptyEntries yields "3", "7" and "12", giving
                    // [3, 7, 12]; Convert.ToInt32 throws FormatException on a non-numeric entry
                    // such as "3,x".
                    return this.assignedToIDs.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => Convert.ToInt32(x)).ToList();
                }
                else
                {
                    // Null IDs read as an empty list, never as null.
                    return new List<int>();
                }
            }

            set 
            { 
                // Writes through AssignedToIDs: [3, 7] becomes "3,7", and an empty list becomes an
                // empty string, which reads back as an empty list. string.Join throws
                // ArgumentNullException if the assigned list itself is null.
                this.AssignedToIDs = string.Join(",", value); 
            }
        }

        public bool IsDeleted
        {
            get { return this.isDeleted; }
            set { this.isDeleted = value; }
        }


        /// <summary>
        /// Initializes a new instance of the Task class
        /// </summary>
        public Task()
        {
            // basic
            this.taskID = -1;
            // Reference fields are set to null explicitly, ID-like fields get -1, and the three
            // lists get fresh empty instances, so a newly built task has non-null TaskLocations,
            // TaskPictures and TaskAttachments.
            this.taskNumber = null;
            this.name = null;
            this.description = null;
            this.taskStatusAlertDate = null;
            this.recurrence = null;
            this.trackCompletion = false;
            this.isComplete = false;
            this.fileName = null;
            this.taskDuration = 1;
            this.taskCategoryID = null;
            this.users = null;
            this.emailAddresses = null;
            this.alertType = null;
            this.isCritical = false;
            this.isPhotoRequired = false;
            this.taskLocations = new List<TaskLocation>();
            // post mortem
            this.eventPostMortemID = -1;
            this.assignedToIDs = null;
            this.tempAttachmentID = -1;
            this.attachment = null;
            this.customWeight = 0;
            this.taskPictures = new List<TaskPictures>();
            this.communicationID = -1;
            this.fileID = -1;
            this.documentFileName = null;
            this.content = null;
            this.documentName = null;
            this.surveyName = null;
            // Matches the long constructor's default for surveyID when that argument is omitted.
            this.surveyID = -1;
            this.taskAttachments = new List<TaskAttachment>();
            this.isImported = false;
            this.isDeleted = false;
        }

        /// <summary>
        /// Initializes a new instance of the Task class
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        public Task(int taskID
            , string taskNumber
            , string name
            , string description
            , bool trackCompletion
            , bool isComplete
            , int taskDuration
            , int? taskCategoryID
            , string users
            , string emailAddresses
            , int? alertType
            , DateTime? taskStatusAlertDate
            , Recurrence recurrence
            , int? eventPostMortemID
            , int? assignedTo
            , int? communicationID
            , string fileName = null
            , bool isCritical = false
            , string surveyName = null
            , int? surveyID = -1
            , bool isImported = false
            , bool isPhotoRequired = false
            , string assignedToIDs = null
			, bool isDeleted=false
            )
        {
            // Builds a task from explicit values. Only taskLocations and taskPictures get new
            // empty lists here. Fields that are not parameters, such as status, startDate,
            // endDate, notes and taskAttachments, keep their type defaults.
            this.taskID = taskID;
            this.taskNumber = taskNumber;
            this.name = name;
            this.description = description;

            // When a recurrence is passed, the task keeps a new Recurrence built from its values,
            // with Day, Week and Month assigned afterward, and does not hold the caller's
            // instance. When none is passed, the field stays null and RecurrenceType reports None.
            if (recurrence != null)
                this.recurrence = new Recurrence(recurrence.RecurrenceType, recurrence.RecurrenceWeeks, recurrence.RecurrenceDays.ToString(), recurrence.RecurrenceRange, recurrence.Occurences, recurrence.RecurrenceDays) {Day = recurrence.Day, Week = recurrence.Week, Month = recurrence.Month};

            this.trackCompletion = trackCompletion;
            this.isComplete = isComplete;
            this.taskDuration = taskDuration;
            this.taskCategoryID = taskCategoryID;
            this.users = users;
            this.emailAddresses = emailAddresses;
            this.alertType = alertType;
            this.taskStatusAlertDate = taskStatusAlertDate;
            // new
            this.isCritical = isCritical;
            this.isPhotoRequired = isPhotoRequired;
            this.taskLocations = new List<TaskLocation>();
            // post mortem
            this.fileName = fileName;
            this.eventPostMortemID = eventPostMortemID;
            // assignedToIDs and assignedTo are stored independently; passing one does not fill the
            // other.
            this.assignedToIDs = assignedToIDs;
            this.AssignedTo = assignedTo;
            // Project/Task pictures
            this.taskPictures = new List<TaskPictures>();
            this.communicationID = communicationID;
            this.surveyName = surveyName;
            // An omitted surveyID arrives as -1, but an explicit null is kept as null.
            this.surveyID = surveyID;
            this.isImported = isImported;
            this.isDeleted = isDeleted;

        }

        /// <summary>
        /// Clones a new copy of the object
        /// </summary>
        /// <returns>a cloned instance of the Task object</returns>
        public Task Clone()
        {
            // Starts from the parameterless constructor, so any field not copied below keeps that
            // constructor's default; Recipients, for one, stays null.
            Task task = new Task();
            task.taskID = this.taskID;
            task.taskNumber = this.taskNumber;
            task.name = this.name;
            task.description = this.description;
            task.taskStatusAlertDate = this.taskStatusAlertDate;
            // Unlike the long constructor, the clone shares the same Recurrence instance, so
            // changes made through either task's Recurrence show in both.
            task.recurrence = this.recurrence;

            task.trackCompletion = this.trackCompletion;
            task.isComplete = this.isComplete;
            task.fileName = this.fileName;
            task.taskDuration = this.taskDuration;
            task.taskCategoryID = this.taskCategoryID;
            task.users = this.users;
            task.emailAddresses = this.emailAddresses;
            task.alertType = this.alertType;
            task.isCritical = this.isCritical;
            task.isPhotoRequired = this.isPhotoRequired;
            // A new list holding the same elements: adding or removing a location on the clone
            // leaves the source's list alone, but each TaskLocation object is shared by both
            // tasks.
            task.taskLocations = new List<TaskLocation>();
            task.taskLocations.AddRange(this.taskLocations);
            // completion
            task.status = this.status;
            task.completedBy = this.completedBy;
            task.hours = this.hours;
            task.comments = this.comments;

            // post mortem
            task.reason = this.reason;
            task.startDate = this.startDate;
            task.endDate = this.endDate;
            task.eventPostMortemID = this.eventPostMortemID;
            task.assignedToIDs = this.assignedToIDs;
            task.AssignedTo = this.AssignedTo;

            task.tempAttachmentID = this.tempAttachmentID;
            task.attachment = this.attachment;
            task.customWeight = this.customWeight;

            // The same shallow list copy as for taskLocations, here for pictures.
            task.taskPictures = new List<TaskPictures>();
            task.taskPictures.AddRange(this.taskPictures);
            task.communicationID = this.communicationID;
            task.fileID = this.fileID;
            task.documentFileName = this.documentFileName;
            task.content = this.content;
            task.documentName = this.documentName;
            task.surveyName = this.surveyName;
            task.surveyID = this.surveyID;
            // The same shallow list copy again, for attachments.
            task.taskAttachments = new List<TaskAttachment>();
            task.taskAttachments.AddRange(this.taskAttachments);
            task.isImported = this.isImported;
            task.notes = this.notes;
            task.IsDeleted = this.isDeleted;
            return task;
        }

 
    }
}
