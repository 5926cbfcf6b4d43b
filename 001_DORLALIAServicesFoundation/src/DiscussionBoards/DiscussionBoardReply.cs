/*
 * One reply to a discussion board post, with its content and original content, like, interesting
 * and celebrate counts, the viewer's own interaction type as a nullable byte, created and changed
 * audit fields, and an optional employee link.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class DiscussionBoardReply
    {
        public int DiscussionBoardReplyID { get; set; }
        public int DiscussionBoardPostID { get; set; }
        public string Content { get; set; }
        public string ContentOriginal { get; set; }
        public int LikeCount { get; set; }
        public int InterestingCount { get; set; }
        public int CelebrateCount { get; set; }
        public byte? MyInteractionType { get; set; }
        public DateTime CreatedDate { get; set; }
        /// <summary>
        /// Formats CreatedDate with the current culture's short date pattern, "d".
        /// </summary>
        public string CreatedDateString { get { return CreatedDate.ToString("d"); } }
        public int? CreatedBy { get; set; }
        public string CreatedByUsername { get; set; }
        public DateTime? ChangedDate { get; set; }
        public int? ChangedBy { get; set; }
        public string ChangedByUsername { get; set; }
        public int? EmployeeID { get; set; }
        public string EmployeeFullName { get; set; }
    }
}
