using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines EventPostMortem class
    /// </summary>
    [TypeScriptInterface]
    public class EventPostMortem
    {
        private List<int> userGroup;

        /// <summary>
        /// Gets or sets EventPostMortemID
        /// </summary>
        public int EventPostMortemID { get; set; }

        /// <summary>
        /// Gets or sets UserID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// Gets or sets EventID
        /// </summary>
        public int EventID { get; set; }

        /// <summary>
        /// Gets or sets CreatedDate
        /// </summary>
        public System.DateTime CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets PostMortemStartDate
        /// </summary>
        public System.DateTime PostMortemStartDate { get; set; }

        /// <summary>
        /// Gets or sets PostMortemEndDate
        /// </summary>
        public System.DateTime PostMortemEndDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeSurveyQuestion
        /// </summary>
        public bool IncludeSurveyQuestion { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IncludeRecapSection
        /// </summary>
        public bool IncludeRecapSection { get; set; }

        /// <summary>
        /// Gets or sets EventPostMortemReports
        /// </summary>
        public List<EventPostMortemReport> EventPostMortemReports { get; set; }

        /// <summary>
        /// Gets or sets EventPostMortemRecapSection
        /// </summary>
        public EventPostMortemRecapSection EventPostMortemRecapSection { get; set; }

        /// <summary>
        /// Gets or sets EventPostMortemSurveyQuestions
        /// </summary>
        public List<EventPostMortemSurveyQuestions> EventPostMortemSurveyQuestions { get; set; }

        /// <summary>
        /// Gets or sets EventPostMortemSurveyQuestionAnswer
        /// </summary>
        public List<EventPostMortemSurveyQuestionAnswer> EventPostMortemSurveyQuestionAnswer { get; set; }

        /// <summary>
        /// Gets or sets StoreEventPostMortemSection
        /// </summary>
        public List<StoreEventPostMortemSection> StoreEventPostMortemSection { get; set; }

        /// <summary>
        /// Gets or sets EventPostMortemRecipient
        /// </summary>
        public List<EventPostMortemRecipient> EventPostMortemRecipient { get; set; }

        /// <summary>
        /// Gets or sets Users
        /// </summary>
        public string Users { get; set; }

        /// <summary>
        /// Gets or sets EventStartDate
        /// </summary>
        public System.DateTime EventStartDate { get; set; }

        /// <summary>
        /// Gets or sets EventEndDate
        /// </summary>
        public System.DateTime EventEndDate { get; set; }

        /// <summary>
        /// Gets or sets EventName
        /// </summary>
        public string EventName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether PartialDay
        /// </summary>
        public bool PartialDay { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsStore
        /// </summary>
        public bool IsStore { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsLocation
        /// </summary>
        public bool IsLocation { get; set; }

        /// <summary>
        /// Gets or sets UserGroup
        /// </summary>
        public List<int> UserGroup
        {
            // The backing field is null only if a caller assigns null; the constructor always sets
            // an empty list.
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
        /// Initializes a new instance of the <see cref="EventPostMortem" /> class.
        /// </summary>
        public EventPostMortem()
        {
            // Every collection and the recap section start non-null, so callers and the generated
            // TypeScript shape can add to or read them without null checks.
            this.EventPostMortemReports = new List<EventPostMortemReport>();
            this.EventPostMortemRecapSection = new EventPostMortemRecapSection();
            this.EventPostMortemSurveyQuestions = new List<EventPostMortemSurveyQuestions>();
            this.EventPostMortemSurveyQuestionAnswer = new List<EventPostMortemSurveyQuestionAnswer>();
            this.StoreEventPostMortemSection = new List<StoreEventPostMortemSection>();
            this.EventPostMortemRecipient = new List<EventPostMortemRecipient>();
            // Goes through the property so the backing field gets its initial empty list.
            this.UserGroup = new List<int>();
        }
    }
}
