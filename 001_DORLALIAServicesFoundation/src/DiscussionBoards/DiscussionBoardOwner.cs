/*
 * A discussion board owner with a display name, tied to a user by a non-nullable UserID.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class DiscussionBoardOwner
    {
        public string Name { get; set; }
        public int DiscussionBoardOwnerID { get; set; }
        public int DiscussionBoardID { get; set; }
        public int UserID { get; set; }
    }
}
