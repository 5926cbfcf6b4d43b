using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines StoreSurveyQuestionAnswer class
    /// </summary>
    [TypeScriptInterface]
    public class StoreSurveyQuestionAnswer
    {
        /// <summary>
        /// Gets or sets SurveyAnswerID
        /// </summary>
        public int SurveyAnswerID { get; set; }

        /// <summary>
        /// Gets or sets SurveyQuestionID
        /// </summary>
        public int SurveyQuestionID { get; set; }

        /// <summary>
        /// Gets or sets Answer
        /// </summary>
        public string Answer { get; set; }

        /// <summary>
        /// Gets or sets ScoreAnswer
        /// </summary>
        public int ScoreAnswer { get; set; }
    }
}
