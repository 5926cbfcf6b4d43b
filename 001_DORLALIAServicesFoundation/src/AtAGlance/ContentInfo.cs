using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines ContentInfo class
    /// </summary>
    [TypeScriptInterface]
    public class ContentInfo
    {
        private int contentID;
        private string creator;
        private string contentNumber;
        private string location;
        private string name;
        private System.DateTime startDate;
        private System.Nullable<System.DateTime> endDate;
        private byte contentType;
        private System.Nullable<System.DateTime> recurrenceDate;
        private System.Nullable<double> percentageComplete;
        private System.Nullable<int> locationID;
        private System.Nullable<int> storeID;
        private System.Nullable<int> storeAttributeID;
        private string customStoreGroup;
        private System.Nullable<int> taskStoreGroupID;
        private int storesCount;
        private string attachmentName;
        private string locations;
        private bool isCritical;
        private bool highAlert;
        private bool hasPictures;
        private bool isDeleted;

        /// <summary>
        /// Gets ImagePath
        /// </summary>
        public string ImagePath
        {
            // Only critical content gets an icon path; all other content returns null, so the
            // display shows no image.
            get
            {
                if (isCritical)
                {
                    return "../Resources/criticalTask.png";
                }

                return null;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsCritical
        /// </summary>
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

        /// <summary>
        /// Gets or sets ContentID
        /// </summary>
        public int ContentID
        {
            get
            {
                return this.contentID;
            }

            set
            {
                this.contentID = value;
            }
        }

        /// <summary>
        /// Gets or sets Creator
        /// </summary>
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

        /// <summary>
        /// Gets or sets StoresCount
        /// </summary>
        public int StoresCount
        {
            get
            {
                return storesCount;
            }

            set
            {
                storesCount = value;
            }
        }

        /// <summary>
        /// Gets or sets ContentNumber
        /// </summary>
        public string ContentNumber
        {
            get
            {
                return this.contentNumber;
            }

            set
            {
                this.contentNumber = value;
            }
        }

        /// <summary>
        /// Gets or sets Location
        /// </summary>
        public string Location
        {
            get
            {
                return this.location;
            }

            set
            {
                this.location = value;
            }
        }

        /// <summary>
        /// Gets or sets Name
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Gets or sets StartDate
        /// </summary>
        public System.DateTime StartDate
        {
            get
            {
                return this.startDate;
            }

            set
            {
                this.startDate = value;
            }
        }

        /// <summary>
        /// Gets or sets EndDate
        /// </summary>
        public System.Nullable<System.DateTime> EndDate
        {
            get
            {
                return this.endDate;
            }

            set
            {
                this.endDate = value;
            }
        }

        /// <summary>
        /// Gets or sets ContentType
        /// </summary>
        public byte ContentType
        {
            get
            {
                return this.contentType;
            }

            set
            {
                this.contentType = value;
            }
        }

        /// <summary>
        /// Gets or sets RecurrenceDate
        /// </summary>
        public System.Nullable<System.DateTime> RecurrenceDate
        {
            get
            {
                return this.recurrenceDate;
            }

            set
            {
                this.recurrenceDate = value;
            }
        }

        /// <summary>
        /// Gets or sets PercentageComplete
        /// </summary>
        public System.Nullable<double> PercentageComplete
        {
            get
            {
                return this.percentageComplete;
            }

            set
            {
                this.percentageComplete = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsCompleted
        /// </summary>
        public bool IsCompleted
        {
            get
            {
                // Content whose type is anything other than 1 always counts as completed. Type 1
                // counts as completed only when PercentageComplete is exactly 100. For example,
                // 99.5 or null gives false.
                return this.contentType != 1
                    || (this.percentageComplete.HasValue && this.percentageComplete.Value == 100);
            }
        }

        /// <summary>
        /// Gets or sets LocationID
        /// </summary>
        public System.Nullable<int> LocationID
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

        /// <summary>
        /// Gets or sets StoreID
        /// </summary>
        public System.Nullable<int> StoreID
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

        /// <summary>
        /// Gets or sets StoreAttributeID
        /// </summary>
        public System.Nullable<int> StoreAttributeID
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

        /// <summary>
        /// Gets or sets CustomStoreGroup
        /// </summary>
        public string CustomStoreGroup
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

        /// <summary>
        /// Gets or sets TaskStoreGroupID
        /// </summary>
        public System.Nullable<int> TaskStoreGroupID
        {
            get
            {
                return taskStoreGroupID;
            }

            set
            {
                taskStoreGroupID = value;
            }
        }

        /// <summary>
        /// Gets or sets AttachmentName
        /// </summary>
        public string AttachmentName
        {
            get
            {
                return this.attachmentName;
            }

            set
            {
                this.attachmentName = value;
            }
        }

        /// <summary>
        /// Gets or sets Locations
        /// </summary>
        public string Locations
        {
            get
            {
                return locations;
            }

            set
            {
                locations = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether HighAlert
        /// </summary>
        public bool HighAlert
        {
            get
            {
                return highAlert;
            }

            set
            {
                highAlert = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether HasPictures
        /// </summary>
        public bool HasPictures
        {
            get
            {
                return hasPictures;
            }

            set
            {
                hasPictures = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsDeleted
        /// </summary>
        public bool IsDeleted
        {
            get
            {
                return isDeleted;
            }

            set
            {
                isDeleted = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentInfo" /> class.
        /// </summary>
        public ContentInfo()
        {
            // -1 marks content with no stored ID.
            contentID = -1;
            creator = null;
            contentNumber = null;
            location = null;
            name = null;
            // DateTime.MinValue stands for an unset start date, since StartDate is not nullable.
            startDate = System.DateTime.MinValue;
            endDate = null;
            // Type 0 is not 1, so a default instance reports IsCompleted as true.
            contentType = 0;
            recurrenceDate = null;
            percentageComplete = null;
            locationID = null;
            storeID = null;
            storeAttributeID = null;
            customStoreGroup = null;
            taskStoreGroupID = null;
            storesCount = 0;
            attachmentName = null;
            locations = null;
            isCritical = false;
            hasPictures = false;
            isDeleted = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentInfo" /> class.
        /// </summary>
        /// <param name="contentID">ContentID</param>
        /// <param name="contentNumber">ContentNumber</param>
        /// <param name="location">Location</param>
        /// <param name="name">Name</param>
        /// <param name="startDate">StartDate</param>
        /// <param name="endDate">EndDate</param>
        /// <param name="contentType">ContentTypes</param>
        /// <param name="recurrenceDate">RecurrenceDate</param>
        /// <param name="percentageComplete">PercentageComplete</param>
        /// <param name="locationID">LocationID</param>
        /// <param name="storeID">StoreID</param> 
        /// <param name="storeAttributeID">StoreAttributeID</param>
        /// <param name="customStoreGroup">CustomStoreGroup</param>
        /// <param name="storesCount">StoresCount</param>
        /// <param name="creator">Creator</param>
        /// <param name="locations">Locations</param>
        /// <param name="isCritical">values indicating whether it is a critical task</param>
        /// <param name="hasPictures">values indicating whether it is a task with pictures</param>
        /// <param name="isDeleted">values indicating whether content is deleted</param>
        public ContentInfo(int contentID, string contentNumber, string location, string name, System.DateTime startDate, System.Nullable<System.DateTime> endDate, byte contentType, System.Nullable<System.DateTime> recurrenceDate, System.Nullable<double> percentageComplete, System.Nullable<int> locationID, System.Nullable<int> storeID, System.Nullable<int> storeAttributeID, string customStoreGroup, int storesCount, string creator, string locations, bool isCritical = false, bool hasPictures = false, bool isDeleted = false)
        {
            // Every field is copied as given; none of the arguments is checked or normalised.
            this.contentID = contentID;
            this.creator = creator;
            this.contentNumber = contentNumber;
            this.location = location;
            this.name = name;
            this.startDate = startDate;
            this.endDate = endDate;
            this.contentType = contentType;
            this.recurrenceDate = recurrenceDate;
            this.percentageComplete = percentageComplete;
            this.locationID = locationID;
            this.storeID = storeID;
            this.storeAttributeID = storeAttributeID;
            this.customStoreGroup = customStoreGroup;
            this.storesCount = storesCount;
            this.locations = locations;
            // The three flags are optional and default to false, matching the parameterless
            // constructor.
            this.isCritical = isCritical;
            this.hasPictures = hasPictures;
            this.isDeleted = isDeleted;
        }
    }
}
