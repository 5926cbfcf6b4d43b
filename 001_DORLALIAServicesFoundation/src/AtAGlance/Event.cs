/*
 * Carries one event's scheduling, targeting, post-mortem and attachment data as a class marked
 * with TypeScriptInterface. Most members are plain field-backed properties, and the constructor
 * gives IDs a -1 sentinel and dates DateTime.MinValue. AddToCustomStoreGroup is the only method
 * with logic: it rebuilds the custom store group in place from a comma-separated ID string.
 * LocationID, StoreID, StoreAttributeID and CustomStoreGroup are set independently, and nothing in
 * this class checks how they combine.
 */
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines Event class
    /// </summary>
    [TypeScriptInterface]
    public class Event
    {
        /// <summary>
        /// The constructor sets this to -1, as it does displayLocationID, fileID, eventPostMortemID
        /// and communicationID, so a new Event holds -1 in these, not 0.
        /// </summary>
        private int eventID;
        private string description;
        private System.Nullable<int> locationID;
        private System.Nullable<int> storeID;
        private System.Nullable<int> storeAttributeID;
        /// <summary>
        /// Both dates start at DateTime.MinValue, so an unset date compares earlier than any real
        /// one.
        /// </summary>
        private System.DateTime startDate;
        private System.DateTime endDate;
        /// <summary>
        /// Has no duplicates when filled through AddToCustomStoreGroup, but the public setter
        /// accepts any list, including null or one with repeated IDs.
        /// </summary>
        private List<int> customStoreGroup;
        private bool tagEvent;
        private int displayLocationID;
        private string displayLocationName;
        private string fileName;
        private string eventDescription;
        private bool requestPostMortem;
        /// <summary>
        /// Though nullable, this is set to -1 by the constructor, so HasValue is true on a new
        /// Event; code that tests for no post-mortem must check for -1 as well as null.
        /// </summary>
        private System.Nullable<int> eventPostMortemID;
        /// <summary>
        /// Unlike the ID fields, startTime and endTime are left null by the constructor.
        /// </summary>
        private System.Nullable<int> startTime;
        private System.Nullable<int> endTime;
        private bool showInESS;
        /// <summary>
        /// Like eventPostMortemID, this has a nullable type but holds -1 after construction.
        /// </summary>
        private System.Nullable<int> communicationID;
        private int fileID;
        private string documentFileName;
        private string content;
        private string documentName;
        private bool isStoreEventPostMortem;
        private bool isLocationEventPostMortem;

        /// <summary>
        /// Gets or sets FileName
        /// </summary>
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

        /// <summary>
        /// Gets or sets EventID
        /// </summary>
        public int EventID
        {
            get
            {
                return eventID;
            }

            set
            {
                eventID = value;
            }
        }

        /// <summary>
        /// Gets or sets Description
        /// </summary>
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

        /// <summary>
        /// Gets or sets EventDescription
        /// </summary>
        public string EventDescription
        {
            get
            {
                return eventDescription;
            }

            set
            {
                eventDescription = value;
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
        /// Gets or sets StartDate
        /// </summary>
        public System.DateTime StartDate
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

        /// <summary>
        /// Gets or sets EndDate
        /// </summary>
        public System.DateTime EndDate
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

        /// <summary>
        /// Gets or sets CustomStoreGroup
        /// </summary>
        public List<int> CustomStoreGroup
        {
            // Returns the live list, not a copy, so a caller holding it sees AddToCustomStoreGroup
            // clear and refill it.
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
        /// Gets or sets a value indicating whether TagEvent
        /// </summary>
        public bool TagEvent
        {
            get
            {
                return tagEvent;
            }

            set
            {
                tagEvent = value;
            }
        }

        /// <summary>
        /// Gets or sets DisplayLocationID
        /// </summary>
        public int DisplayLocationID
        {
            get
            {
                return displayLocationID;
            }

            set
            {
                displayLocationID = value;
            }
        }

        /// <summary>
        /// Gets or sets DisplayLocationName
        /// </summary>
        public string DisplayLocationName
        {
            get
            {
                return displayLocationName;
            }

            set
            {
                displayLocationName = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether RequestPostMortem
        /// </summary>
        public bool RequestPostMortem
        {
            get
            {
                return requestPostMortem;
            }

            set
            {
                requestPostMortem = value;
            }
        }

        /// <summary>
        /// Gets or sets StartTime
        /// </summary>
        public System.Nullable<int> StartTime
        {
            get
            {
                return startTime;
            }

            set
            {
                startTime = value;
            }
        }

        /// <summary>
        /// Gets or sets EndTime
        /// </summary>
        public System.Nullable<int> EndTime
        {
            get
            {
                return endTime;
            }

            set
            {
                endTime = value;
            }
        }

        /// <summary>
        /// Gets or sets EventPostMortemID
        /// </summary>
        public System.Nullable<int> EventPostMortemID
        {
            get
            {
                return eventPostMortemID;
            }

            set
            {
                eventPostMortemID = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShowInESS
        /// </summary>
        public bool ShowInESS
        {
            get
            {
                return showInESS;
            }

            set
            {
                showInESS = value;
            }
        }

        /// <summary>
        /// Gets or sets CommunicationID
        /// </summary>
        public int? CommunicationID
        {
            // int? is the same type as the Nullable<int> used by the other fields here.
            get
            {
                return communicationID;
            }

            set
            {
                communicationID = value;
            }
        }

        /// <summary>
        /// Gets or sets FileID
        /// </summary>
        public int FileID
        {
            get
            {
                return this.fileID;
            }

            set
            {
                this.fileID = value;
            }
        }

        /// <summary>
        /// Gets or sets DocumentFileName
        /// </summary>
        public string DocumentFileName
        {
            get
            {
                return this.documentFileName;
            }

            set
            {
                this.documentFileName = value;
            }
        }

        /// <summary>
        /// Gets or sets Content
        /// </summary>
        public string Content
        {
            get
            {
                return this.content;
            }

            set
            {
                this.content = value;
            }
        }

        /// <summary>
        /// Gets or sets DocumentName
        /// </summary>
        public string DocumentName
        {
            get
            {
                return this.documentName;
            }

            set
            {
                this.documentName = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsStoreEventPostMortem
        /// </summary>
        public bool IsStoreEventPostMortem
        {
            get
            {
                return this.isStoreEventPostMortem;
            }

            set
            {
                this.isStoreEventPostMortem = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsLocationEventPostMortem
        /// </summary>
        public bool IsLocationEventPostMortem
        {
            get
            {
                return this.isLocationEventPostMortem;
            }

            set
            {
                this.isLocationEventPostMortem = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Event" /> class.
        /// </summary>
        public Event()
        {
            this.eventID = -1;
            this.description = null;
            this.locationID = null;
            this.storeID = null;
            this.storeAttributeID = null;
            this.startDate = System.DateTime.MinValue;
            this.endDate = System.DateTime.MinValue;
            this.displayLocationName = null;
            this.displayLocationID = -1;
            this.eventDescription = null;
            this.showInESS = false;
            // Starting with an empty list means a new Event never returns null from
            // CustomStoreGroup until a caller sets it to null.
            this.customStoreGroup = new List<int>();
            this.tagEvent = false;
            this.fileName = null;
            this.requestPostMortem = false;
            this.eventPostMortemID = -1;
            this.startTime = null;
            this.endTime = null;
            this.communicationID = -1;
            this.fileID = -1;
            this.documentFileName = null;
            this.content = null;
            this.documentName = null;

            // The post-mortem scope starts as store-level, not location-level, until a caller
            // changes these flags.
            this.isStoreEventPostMortem = true;
            this.isLocationEventPostMortem = false;
        }

        /// <summary>
        /// Determines add to custom store group
        /// </summary>
        /// <param name="storeIDs">StoreIDs</param>
        public void AddToCustomStoreGroup(string storeIDs)
        {
            // Reuses the existing list so that holders of a reference from the getter see the new
            // contents; a null list, which the setter allows, is replaced with a new empty one.
            if (this.customStoreGroup != null)
            {
                // Clearing first makes the call replace the group rather than add to it, so
                // calling it with "1,2" and then with "3" leaves only 3.
                this.customStoreGroup.Clear();
            }
            else
            {
                this.customStoreGroup = new List<int>();
            }

            // Null or empty input leaves the group empty.
            if (!string.IsNullOrEmpty(storeIDs))
            {
                int storeID;

                // For example, "5, 7,5,,x" splits into "5", " 7", "5", "" and "x"; int.TryParse
                // with default settings accepts surrounding whitespace, so " 7" becomes 7, while
                // "" and "x" fail and are dropped.
                foreach (string store in storeIDs.Split(','))
                {
                    // Values outside the int range, such as 3000000000, also fail to parse and are
                    // skipped without error.
                    if (int.TryParse(store, out storeID))
                    {
                        // The duplicate check is a linear Contains scan, so the second 5 in the
                        // example is skipped, leaving [5, 7] in order of first appearance; the
                        // cost grows with the square of the ID count.
                        if (!this.customStoreGroup.Contains(storeID))
                        {
                            this.customStoreGroup.Add(storeID);
                        }
                    }
                }
            }
        }
    }
}
