using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines EventPostMortemSurveyQuestionsTranslations class
    /// </summary>
    [TypeScriptInterface]
    public class EventPostMortemSurveyQuestionsTranslations
    {
        /// <summary>
        /// Gets or sets Culture
        /// </summary>
        public string Culture { get; set; }

        /// <summary>
        /// Gets or sets Text
        /// </summary>
        public string Text { get; set; }
    }
}
