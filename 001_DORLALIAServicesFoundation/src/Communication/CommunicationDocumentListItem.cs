/*
 * Holds one communication document row as mutable state: identity, status, category and
 * subcategory, file and content, creator, approver, submitter and updater names, nullable dates
 * with non-nullable unformatted twins, store, location and store attribute IDs, and tag text.
 * Nearly every member is a plain get/set over a private field, and ImagePath is derived from the
 * critical flag. AddToCustomStoreGroup and AddToUserGroup turn a comma-separated ID string into a
 * de-duplicated integer list, replacing that list's contents. The two constructors leave different
 * defaults, most notably for the user group list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using T4TS;

namespace DORLALIA.Services.Foundation.Communication
{
    /// <summary>
    /// TypeScriptInterface has T4TS generate a TypeScript interface from the public properties, so
    /// property names and types here also set that generated shape.
    /// </summary>
    [TypeScriptInterface]
    public class CommunicationDocumentListItem
    {
        /// <summary>
        /// The parameterless constructor sets this to -1, while the other integer IDs start at 0.
        /// </summary>
        private int communicationID;
        private string name;
        private string description;
        private int fileID;
        private string content;
        private int statusID;
        private string statusName;
        private DateTime createdDate;
        /// <summary>
        /// These four dates are nullable and the parameterless constructor leaves all of them null.
        /// The long constructor always gives startDate a value, because its parameter is a
        /// non-nullable DateTime.
        /// </summary>
        private DateTime? submittedDate;
        private DateTime? approvedOrRejectedDate;
        private DateTime? startDate;
        private DateTime? endDate;
        private int categoryID;
        private string categoryName;
        /// <summary>
        /// This is the only nullable category key; categoryID is a plain int that starts at 0.
        /// </summary>
        private int? subCategoryID;
        private string subCategoryName;
        private string creator;
        private string comments;
        private string fileName;
        /// <summary>
        /// May be a list the caller passed in through the constructor or setter.
        /// AddToCustomStoreGroup clears that same instance in place, so the caller's list changes
        /// too.
        /// </summary>
        private List<int> customStoreGroup;
        private string attachmentName;
        private bool isCritical;
        private bool hasComments;
        private int approverID;
        private string approverName;
        private string submitterName;
        private DateTime updatedDate;
        private string updatedByName;
        private int createdByID;

        // Unformatted dates
        private DateTime submittedDateUnformatted;
        private DateTime approvedOrRejectedDateUnformatted;
        private DateTime startDateUnformatted;
        private DateTime endDateUnformatted;
        /// <summary>
        /// The long constructor never assigns this, so it stays null on that path until the setter
        /// or AddToUserGroup sets it.
        /// </summary>
        private List<int> userGroup;
        private bool trackAcknowledgement;
        private string keyTags;
        /// <summary>
        /// The store, location and store attribute IDs are nullable, and neither constructor gives
        /// them anything but null.
        /// </summary>
        private int? storeID;
        private int? locationID;
        private int? storeAttributeID;
        private string documentTitle;

        /// <summary>
        /// The setter accepts any list, including null. Both Add methods handle a null list by
        /// creating a new one.
        /// </summary>
        public List<int> CustomStoreGroup
        {
            get
            {
                return customStoreGroup;
            }

            set
            {
                customStoreGroup = value;
            }
        }

        public List<int> UserGroup
        {
            get
            {
                return userGroup;
            }

            set
            {
                userGroup = value;
            }
        }

        /// <summary>
        /// Read-only and derived: it returns a fixed relative image path when isCritical is true
        /// and null otherwise. Changing IsCritical changes it at once, with no stored copy to keep
        /// in sync.
        /// </summary>
        public string ImagePath
        {
            get
            {
                if (isCritical == true)
                {
                    return "../Resources/criticalTask.png";
                }
                return null;
            }
        }

        public bool IsCritical
        {
            get
            {
                return isCritical;
            }

            set
            {
                isCritical = value;
            }
        }

        public int CommunicationID
        {
            get
            {
                return communicationID;
            }

            set
            {
                communicationID = value;
            }
        }

        public int StatusID
        {
            get
            {
                return statusID;
            }

            set
            {
                statusID = value;
            }
        }

        public string StatusName
        {
            get
            {
                return statusName;
            }

            set
            {
                statusName = value;
            }
        }

        public string Creator
        {
            get
            {
                return creator;
            }

            set
            {
                creator = value;
            }
        }

        public string Comments
        {
            get
            {
                return comments;
            }

            set
            {
                comments = value;
            }
        }

        public string FileName
        {
            get
            {
                return fileName;
            }

            set
            {
                fileName = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        public int FileID
        {
            get
            {
                return fileID;
            }

            set
            {
                fileID = value;
            }
        }

        public string Content
        {
            get
            {
                return content;
            }

            set
            {
                content = value;
            }
        }

        public DateTime CreatedDate
        {
            get
            {
                return createdDate;
            }

            set
            {
                createdDate = value;
            }
        }

        public DateTime? SubmittedDate
        {
            get
            {
                return submittedDate;
            }

            set
            {
                submittedDate = value;
            }
        }

        public DateTime? ApprovedOrRejectedDate
        {
            get
            {
                return approvedOrRejectedDate;
            }

            set
            {
                approvedOrRejectedDate = value;
            }
        }

        public DateTime? StartDate
        {
            get
            {
                return startDate;
            }

            set
            {
                startDate = value;
            }
        }

        public DateTime? EndDate
        {
            get
            {
                return endDate;
            }

            set
            {
                endDate = value;
            }
        }

        public int CategoryID
        {
            get
            {
                return categoryID;
            }

            set
            {
                categoryID = value;
            }
        }

        public string CategoryName
        {
            get
            {
                return categoryName;
            }

            set
            {
                categoryName = value;
            }
        }

        public int? SubCategoryID
        {
            get
            {
                return subCategoryID;
            }

            set
            {
                subCategoryID = value;
            }
        }

        public string SubCategoryName
        {
            get
            {
                return subCategoryName;
            }

            set
            {
                subCategoryName = value;
            }
        }

        public string AttachmentName
        {
            get
            {
                return attachmentName;
            }

            set
            {
                attachmentName = value;
            }
        }

        public bool HasComments
        {
            get
            {
                return hasComments;
            }

            set
            {
                hasComments = value;
            }
        }

        public int ApproverID
        {
            get
            {
                return approverID;
            }

            set
            {
                approverID = value;
            }
        }

        public string ApproverName
        {
            get
            {
                return approverName;
            }

            set
            {
                approverName = value;
            }
        }

        public string SubmitterName
        {
            get
            {
                return submitterName;
            }

            set
            {
                submitterName = value;
            }
        }

        public DateTime UpdatedDate
        {
            get
            {
                return updatedDate;
            }

            set
            {
                updatedDate = value;
            }
        }

        public string UpdatedByName
        {
            get
            {
                return updatedByName;
            }

            set
            {
                updatedByName = value;
            }
        }

        public int CreatedByID
        {
            get
            {
                return createdByID;
            }

            set
            {
                createdByID = value;
            }
        }

        public DateTime SubmittedDateUnformatted
        {
            get
            {
                return submittedDateUnformatted;
            }

            set
            {
                submittedDateUnformatted = value;
            }
        }

        public DateTime ApprovedOrRejectedDateUnformatted
        {
            get
            {
                return approvedOrRejectedDateUnformatted;
            }

            set
            {
                approvedOrRejectedDateUnformatted = value;
            }
        }

        public DateTime StartDateUnformatted
        {
            get
            {
                return startDateUnformatted;
            }

            set
            {
                startDateUnformatted = value;
            }
        }

        public DateTime EndDateUnformatted
        {
            get
            {
                return endDateUnformatted;
            }

            set
            {
                endDateUnformatted = value;
            }
        }

        public bool TrackAcknowledgement
        {
            get
            {
                return trackAcknowledgement;
            }

            set
            {
                trackAcknowledgement = value;
            }
        }

        public string KeyTags
        {
            get
            {
                return keyTags;
            }

            set
            {
                keyTags = value;
            }
        }

        public int? StoreID
        {
            get
            {
                return storeID;
            }

            set
            {
                storeID = value;
            }
        }

        public int? LocationID
        {
            get
            {
                return locationID;
            }

            set
            {
                locationID = value;
            }
        }

        public int? StoreAttributeID
        {
            get
            {
                return storeAttributeID;
            }

            set
            {
                storeAttributeID = value;
            }
        }

        public string DocumentTitle
        {
            get
            {
                return documentTitle;
            }

            set
            {
                documentTitle = value;
            }
        }

        /// <summary>
        /// Replaces the store group's contents with the distinct integers parsed from a
        /// comma-separated string, in first-seen order. For example "5, 3,abc,5" gives [5, 3]: " 3"
        /// parses, "abc" is skipped and the second 5 is a duplicate.
        /// </summary>
        public void AddToCustomStoreGroup(string storeIDs)
        {
            // An existing list is reused and cleared rather than replaced, so any outside
            // reference to it sees the new contents.
            if (this.customStoreGroup != null)
            {
                this.customStoreGroup.Clear();
            }
            else
            {
                this.customStoreGroup = new List<int>();
            }

            // Null or empty input leaves the list empty, not null.
            if (!String.IsNullOrEmpty(storeIDs))
            {
                int storeIDAsInteger;
                // The split is on ',' only, so "1,,2" yields an empty piece, which TryParse
                // rejects.
                foreach (string storeID in storeIDs.Split(','))
                {
                    // TryParse silently skips pieces that are not integers or fall outside the
                    // Int32 range, such as "99999999999". With default parsing, leading and
                    // trailing spaces are allowed.
                    if (Int32.TryParse(storeID, out storeIDAsInteger))
                    {
                        // Contains scans the list linearly, which keeps each ID once at the cost
                        // of quadratic time for long inputs.
                        if (!this.customStoreGroup.Contains(storeIDAsInteger))
                        {
                            this.customStoreGroup.Add(storeIDAsInteger);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same algorithm as AddToCustomStoreGroup, applied to userGroup. For example "2,2,x,9"
        /// gives [2, 9], and null or "" leaves an empty list. This is the usual way to get a
        /// non-null user group after the long constructor, which leaves the list null.
        /// </summary>
        public void AddToUserGroup(string userGroupIDs)
        {
            if (this.userGroup != null)
            {
                this.userGroup.Clear();
            }
            else
            {
                this.userGroup = new List<int>();
            }

            if (!String.IsNullOrEmpty(userGroupIDs))
            {
                int userGroupIDAsInteger;
                foreach (string userGroupID in userGroupIDs.Split(','))
                {
                    if (Int32.TryParse(userGroupID, out userGroupIDAsInteger))
                    {
                        if (!this.userGroup.Contains(userGroupIDAsInteger))
                        {
                            this.userGroup.Add(userGroupIDAsInteger);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives every field an explicit start value: the ID -1, other numbers 0, strings and
        /// nullable values null, DateTime fields MinValue, and both ID lists empty and non-null.
        /// </summary>
        public CommunicationDocumentListItem()
        {
            this.communicationID = -1;

            this.statusID = 0;
            this.statusName = null;
            this.createdDate = DateTime.MinValue;
            this.submittedDate = null;
            this.approvedOrRejectedDate = null;
            this.categoryID = 0;
            this.subCategoryID = null;
            this.categoryName = null;
            this.creator = null;
            this.comments = null;
            this.fileName = null;
            this.name = null;
            this.description = null;
            this.fileID = 0;
            this.content = null;
            this.startDate = null;
            this.endDate = null;
            // Goes through the property setter, which has the same effect as assigning the field.
            CustomStoreGroup = new List<int>();
            attachmentName = null;
            isCritical = false;
            this.hasComments = false;
            this.approverID = 0;
            this.approverName = null;
            this.submitterName = null;
            this.updatedDate = DateTime.MinValue;
            this.updatedByName = null;
            this.createdByID = 0;

            this.approvedOrRejectedDateUnformatted = DateTime.MinValue;
            this.startDateUnformatted = DateTime.MinValue;
            this.endDateUnformatted = DateTime.MinValue;
            this.submittedDateUnformatted = DateTime.MinValue;
            this.userGroup = new List<int>();
            this.trackAcknowledgement = false;
            this.keyTags = null;
            this.storeID = null;
            this.locationID = null;
            this.storeAttributeID = null;
            this.documentTitle = null;
        }

        /// <summary>
        /// Fields with no parameter (userGroup, the unformatted dates, trackAcknowledgement,
        /// keyTags and the store, location and store attribute IDs) keep type defaults: null,
        /// MinValue or false. Here subCategoryName and documentTitle default to "", where the
        /// parameterless constructor uses null.
        /// </summary>
        public CommunicationDocumentListItem(int communicationID, int statusID, string statusName, string description, int fileID, string content, DateTime createdDate, DateTime? submittedDate, DateTime? approvedOrRejectedDate, int categoryID, string categoryName, string comments, string fileName, string name, DateTime startDate, DateTime? endDate, List<int> customStoreGroup, string creator, int approverID, string approverName, string submitterName, DateTime updatedDate, string updatedByName, int createdByID,
            bool isCritical = false, bool hasComments = false, int? subCategoryID = null, string subCategoryName = "",
            string documentTitle = "")
        {
            this.communicationID = communicationID;
            this.name = name;
            this.description = description;
            this.fileID = fileID;
            this.content = content;

            this.statusID = statusID;
            this.statusName = statusName;
            this.createdDate = createdDate;
            this.submittedDate = submittedDate;
            this.approvedOrRejectedDate = approvedOrRejectedDate;
            this.categoryID = categoryID;
            this.categoryName = categoryName;
            // Assigned through the property, which has the same effect as writing the field.
            this.SubCategoryID = subCategoryID;
            this.subCategoryName = subCategoryName;
            this.creator = creator;
            this.comments = comments;
            this.fileName = fileName;
            this.startDate = startDate;
            this.endDate = endDate;
            // Stored by reference and possibly null. Later calls to AddToCustomStoreGroup clear
            // and refill the caller's own list.
            this.customStoreGroup = customStoreGroup;

            this.isCritical = isCritical;
            this.hasComments = hasComments;
            this.approverID = approverID;
            this.approverName = approverName;
            this.submitterName = submitterName;
            this.updatedDate = updatedDate;
            this.updatedByName = updatedByName;
            this.createdByID = createdByID;

            this.documentTitle = documentTitle;
        }
    }
}
