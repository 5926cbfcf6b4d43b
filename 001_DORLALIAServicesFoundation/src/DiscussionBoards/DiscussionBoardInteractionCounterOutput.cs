/*
 * Holds the like, celebrate and interesting counts for a post or reply, along with the current
 * user's own interaction type; the counts start at zero and the interaction type starts null.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class DiscussionBoardInteractionCounterOutput
    {
        public int LikeCounter { get; set; }
        public int CelebrateCounter { get; set; }
        public int InterestingCounter { get; set; }
        public int? MyInteractionType { get; set; }

        public DiscussionBoardInteractionCounterOutput()
        {
            LikeCounter = 0;
            CelebrateCounter = 0;
            InterestingCounter = 0;
            MyInteractionType = null;
        }
    }
}
