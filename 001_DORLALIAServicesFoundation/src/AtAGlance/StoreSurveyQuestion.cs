using DORLALIA.Services.Foundation.Common;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines StoreSurveyQuestion class
    /// </summary>
    [TypeScriptInterface]
    public class StoreSurveyQuestion
    {
        /// <summary>
        /// Gets or sets SurveyQuestionID
        /// </summary>
        public int SurveyQuestionID { get; set; }

        /// <summary>
        /// Gets or sets SurveyID
        /// </summary>
        public int SurveyID { get; set; }

        /// <summary>
        /// Gets or sets Text
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets Translations
        /// </summary>
        public List<StoreSurveyQuestionsTranslation> Translations { get; set; }

        /// <summary>
        /// Gets or sets ScoringType
        /// </summary>
        public ScoringTypes ScoringType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether HasScoringType
        /// </summary>
        public bool HasScoringType { get; set; }

        /// <summary>
        /// Gets or sets DisplayOrder
        /// </summary>
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StoreSurveyQuestion" /> class.
        /// </summary>
        public StoreSurveyQuestion()
        {
            // Translations always starts as an empty list, so a question with no translations
            // serialises as an empty array rather than null.
            this.Translations = new List<StoreSurveyQuestionsTranslation>();
        }
    }
}
