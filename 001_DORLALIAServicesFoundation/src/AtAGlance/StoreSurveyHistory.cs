using System;
using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines StoreSurveyHistory class
    /// </summary>
    [TypeScriptInterface]
    public class StoreSurveyHistory
    {
        /// <summary>
        /// Gets or sets Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Gets or sets StartDate
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets EndDate
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets CompletedBy
        /// </summary>
        public string CompletedBy { get; set; }

        /// <summary>
        /// Gets or sets StoreID
        /// </summary>
        public int StoreID { get; set; }

        /// <summary>
        /// Gets or sets SurveyID
        /// </summary>
        public int SurveyID { get; set; }

        /// <summary>
        /// Gets or sets CompletedDate
        /// </summary>
        public Nullable<DateTime> CompletedDate { get; set; }

        /// <summary>
        /// Gets or sets StoreInfo
        /// </summary>
        public string StoreInfo { get; set; }

        /// <summary>
        /// Gets or sets LocationID
        /// </summary>
        public Nullable<int> LocationID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsStore
        /// </summary>
        public bool IsStore { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsLocation
        /// </summary>
        public bool IsLocation { get; set; }

        /// <summary>
        /// Gets or sets UserID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// Gets or sets RootLocationID
        /// </summary>
        public int RootLocationID { get; set; }

        /// <summary>
        /// Gets or sets RootStoreID
        /// </summary>
        public int RootStoreID { get; set; }

        /// <summary>
        /// Gets or sets RootStoreAttributeID
        /// </summary>
        public int RootStoreAttributeID { get; set; }

        /// <summary>
        /// Gets or sets CustomStoreGroupIDs
        /// </summary>
        public string CustomStoreGroupIDs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether ViewStore
        /// </summary>
        public bool ViewStore { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether ViewLocation
        /// </summary>
        public bool ViewLocation { get; set; }
    }
}
