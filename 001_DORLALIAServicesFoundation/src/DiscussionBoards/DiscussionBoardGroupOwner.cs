/*
 * A discussion board owner tied to a group, which adds its own group owner ID and group ID to the
 * inherited owner fields.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class DiscussionBoardGroupOwner : DiscussionBoardOwner
    {
        public int DiscussionBoardGroupOwnerID { get; set; }
        public int DiscussionBoardGroupID { get; set; }

        public DiscussionBoardGroupOwner()
            : base()
        { }
    }
}
