using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines EventPostMortemSurveyQuestions class
    /// </summary>
    [TypeScriptInterface]
    public class EventPostMortemSurveyQuestions
    {
        /// <summary>
        /// Gets or sets EventPostMortemSurveyID
        /// </summary>
        public int EventPostMortemSurveyID { get; set; }

        /// <summary>
        /// Gets or sets Text
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets Translations
        /// </summary>
        public List<EventPostMortemSurveyQuestionsTranslations> Translations { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventPostMortemSurveyQuestions" /> class.
        /// </summary>
        public EventPostMortemSurveyQuestions()
        {
            // Translations always starts as an empty list, so the serialised question never
            // carries a null translation array.
            Translations = new List<EventPostMortemSurveyQuestionsTranslations>();
        }

        /// <summary>
        /// Gets or sets DisplayOrder
        /// </summary>
        public int DisplayOrder { get; set; }
    }
}
