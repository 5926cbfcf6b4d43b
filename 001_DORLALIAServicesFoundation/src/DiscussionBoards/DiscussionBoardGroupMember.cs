/*
 * A discussion board member tied to a group, which adds its own group member ID and group ID to
 * the inherited member fields.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class DiscussionBoardGroupMember : DiscussionBoardMember
    {
        public int DiscussionBoardGroupMemberID { get; set; }
        public int DiscussionBoardGroupID { get; set; }

        public DiscussionBoardGroupMember()
            : base()
        { }
    }
}
