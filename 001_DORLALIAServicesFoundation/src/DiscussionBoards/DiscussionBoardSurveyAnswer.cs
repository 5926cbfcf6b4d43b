/*
 * One survey answer with its ID, text and vote total.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class DiscussionBoardSurveyAnswer
    {
        public int DiscussionBoardPostSurveyAnswerID { get; set; }
        public string Answer { get; set; }
        public int TotalVotes { get; set; }
    }
}
