using DORLALIA.Services.Foundation.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines StoreSurvey class
    /// </summary>
    [TypeScriptInterface]
    public class StoreSurvey
    {
        /// <summary>
        /// Backing field for CustomStoreGroup; AddToCustomStoreGroup writes it directly rather than
        /// through the property.
        /// </summary>
        private List<int> customStoreGroup;

        private List<int> userGroup;

        /// <summary>
        /// Gets or sets SurveyID
        /// </summary>
        public int SurveyID { get; set; }

        /// <summary>
        /// Gets or sets UserID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// Gets or sets Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets StartDate
        /// </summary>
        public System.DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets EndDate
        /// </summary>
        public System.DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets Status
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Gets or sets LocationID
        /// </summary>
        public Nullable<int> LocationID { get; set; }

        /// <summary>
        /// Gets or sets StoreID
        /// </summary>
        public Nullable<int> StoreID { get; set; }

        /// <summary>
        /// Gets or sets StoreAttributeID
        /// </summary>
        public Nullable<int> StoreAttributeID { get; set; }

        /// <summary>
        /// Gets or sets CreatedDate
        /// </summary>
        public System.DateTime CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets Users
        /// </summary>
        public string Users { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeSurveyQuestion
        /// </summary>
        public bool IncludeSurveyQuestion { get; set; }

        /// <summary>
        /// Gets or sets StoreSurveyQuestions
        /// </summary>
        public List<StoreSurveyQuestion> StoreSurveyQuestions { get; set; }

        /// <summary>
        /// Gets or sets StoreSurveyQuestionAnswers
        /// </summary>
        public List<StoreSurveyQuestionAnswer> StoreSurveyQuestionAnswers { get; set; }

        /// <summary>
        /// Gets or sets StoreSurveySections
        /// </summary>
        public List<StoreSurveySection> StoreSurveySections { get; set; }

        /// <summary>
        /// Gets or sets StoreSurveyRecipients
        /// </summary>
        public List<StoreSurveyRecipient> StoreSurveyRecipients { get; set; }

        /// <summary>
        /// Gets or sets StoreSurveyNameTranslation
        /// </summary>
        public List<StoreSurveyQuestionsTranslation> StoreSurveyNameTranslation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsStores
        /// </summary>
        public bool IsStores { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsLocation
        /// </summary>
        public bool IsLocation { get; set; }

        /// <summary>
        /// Gets or sets UserGroup
        /// </summary>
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
        /// Gets or sets CustomStoreGroup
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

        /// <summary>
        /// Initializes a new instance of the <see cref="StoreSurvey" /> class.
        /// </summary>
        public StoreSurvey()
        {
            // -1 marks a survey that has not been saved yet.
            this.SurveyID = -1;
            this.Name = null;
            this.LocationID = null;
            this.StoreID = null;
            this.StoreAttributeID = null;
            // DateTime.MinValue stands for a date that has not been set, since StartDate and
            // EndDate are not nullable.
            this.StartDate = DateTime.MinValue;
            this.EndDate = DateTime.MinValue;
            // Collections start empty rather than null so callers can append without checks.
            this.CustomStoreGroup = new List<int>();
            this.StoreSurveyQuestions = new List<StoreSurveyQuestion>();
            this.StoreSurveyQuestionAnswers = new List<StoreSurveyQuestionAnswer>();
            this.StoreSurveySections = new List<StoreSurveySection>();
            this.StoreSurveyRecipients = new List<StoreSurveyRecipient>();
            this.StoreSurveyNameTranslation = new List<StoreSurveyQuestionsTranslation>();
            this.IsStores = false;
            this.IsLocation = false;
            this.UserGroup = new List<int>();
        }

        /// <summary>
        /// Determines add to custom store group
        /// </summary>
        /// <param name="storeIDs">StoreIDs</param>
        public void AddToCustomStoreGroup(string storeIDs)
        {
            // Reuses the existing list when there is one, so the group is always replaced, never
            // merged with earlier IDs.
            if (this.customStoreGroup != null)
            {
                this.customStoreGroup.Clear();
            }
            else
            {
                this.customStoreGroup = new List<int>();
            }

            // A null or empty string leaves the group empty rather than null.
            if (!string.IsNullOrEmpty(storeIDs))
            {
                int storeID;

                // Entries that do not parse as int are skipped silently. Surrounding spaces are
                // allowed by int.TryParse's default style. Example: "1, 2,x,2" gives [1, 2].
                foreach (string store in storeIDs.Split(','))
                {
                    if (int.TryParse(store, out storeID))
                    {
                        // Duplicates are dropped and first-seen order is kept.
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
