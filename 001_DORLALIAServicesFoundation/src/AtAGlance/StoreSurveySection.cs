using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines StoreSurveySection class
    /// </summary>
    [TypeScriptInterface]
    public class StoreSurveySection
    {
        /// <summary>
        /// Gets or sets StoreSurveySectionID
        /// </summary>
        public int StoreSurveySectionID { get; set; }

        /// <summary>
        /// Gets or sets SurveyID
        /// </summary>
        public int SurveyID { get; set; }

        /// <summary>
        /// Gets or sets Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsEnabled
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsCompleted
        /// </summary>
        public bool IsCompleted { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StoreSurveySection" /> class.
        /// </summary>
        public StoreSurveySection()
        {
            // -1 marks a section and survey link that has not been saved yet.
            this.StoreSurveySectionID = -1;
            this.SurveyID = -1;
            // New sections always start as not completed.
            this.IsCompleted = false;
        }
    }
}
