/*
 * A survey attached to a post, with its question, total votes, whether the viewer has answered,
 * and its answer list, which starts null because no constructor creates it.
 */
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class DiscussionBoardSurvey
    {
        public int DiscussionBoardPostSurveyID { get; set; }
        public int DiscussionBoardPostID { get; set; }
        public string Question { get; set; }
        public bool DidIAnswer { get; set; }
        public int TotalVotes { get; set; }
        public List<DiscussionBoardSurveyAnswer> Answers { get; set; }
    }
}
