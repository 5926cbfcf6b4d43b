using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines EventPostMortemSurveyQuestionAnswer class
    /// </summary>
    [TypeScriptInterface]
    public class EventPostMortemSurveyQuestionAnswer
    {
        /// <summary>
        /// Gets or sets EventPostMortemSurveyID
        /// </summary>
        public int EventPostMortemSurveyID { get; set; }

        /// <summary>
        /// Gets or sets Answer
        /// </summary>
        public string Answer { get; set; }
    }
}
