/*
 * A discussion board member with a display name, which can point to a user, a user group or both
 * through nullable IDs.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class DiscussionBoardMember
    {
        public string Name { get; set; }
        public int DiscussionBoardMemberID { get; set; }
        public int DiscussionBoardID { get; set; }
        public int? UserID { get; set; }
        public int? UserGroupID { get; set; }
    }
}
