using System;
using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines EventPostMortemHistory class
    /// </summary>
    [TypeScriptInterface]
    public class EventPostMortemHistory
    {
        /// <summary>
        /// Gets or sets EventName
        /// </summary>
        public string EventName { get; set; }

        /// <summary>
        /// Gets or sets EventCreator
        /// </summary>
        public string EventCreator { get; set; }

        /// <summary>
        /// Gets or sets StartDate
        /// </summary>
        public System.DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets EndDate
        /// </summary>
        public System.DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets CompletedBy
        /// </summary>
        public string CompletedBy { get; set; }

        /// <summary>
        /// Gets or sets StoreID
        /// </summary>
        public int StoreID { get; set; }

        /// <summary>
        /// Gets or sets EventPostMortemID
        /// </summary>
        public int EventPostMortemID { get; set; }

        /// <summary>
        /// Gets or sets CompletedDate
        /// </summary>
        public Nullable<System.DateTime> CompletedDate { get; set; }

        /// <summary>
        /// Gets or sets StoreInfo
        /// </summary>
        public string StoreInfo { get; set; }

        /// <summary>
        /// Gets or sets LocationID
        /// </summary>
        public Nullable<int> LocationID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether PartialDay
        /// </summary>
        public bool PartialDay { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeRecap
        /// </summary>
        public bool IncludeRecap { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeSurvey
        /// </summary>
        public bool IncludeSurvey { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsStore
        /// </summary>
        public bool IsStore { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsLocation
        /// </summary>
        public bool IsLocation { get; set; }

        /// <summary>
        /// Gets or sets LocationUserID
        /// </summary>
        public int LocationUserID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether ReportByDate
        /// </summary>
        public bool ReportByDate { get; set; }
    }
}
