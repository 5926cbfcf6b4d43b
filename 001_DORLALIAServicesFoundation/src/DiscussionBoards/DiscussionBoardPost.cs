/*
 * One post on a discussion board, with its content and original content, an optional celebrated
 * user, file and survey, reaction counts, the viewer's own interaction type, audit fields, pin
 * state, employee link and replies. NumberOfReplies is a separate stored count and is not computed
 * from Replies.
 */
using System;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class DiscussionBoardPost
    {
        public int DiscussionBoardPostID { get; set; }
        public int DiscussionBoardID { get; set; }
        public int Type { get; set; }
        public string Content { get; set; }
        public string ContentOriginal { get; set; }
        public int? CelebratedUserID { get; set; }
        public string CelebratedUsername { get; set; }
        public int? FileID { get; set; }
        public string FileName { get; set; }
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
        public List<DiscussionBoardReply> Replies { get; set; }
        public DiscussionBoardSurvey Survey { get; set; }
        public bool IsPinned { get; set; }
        public int? EmployeeID { get; set; }
        public string EmployeeFullName { get; set; }
        public Int32 NumberOfReplies { get; set; }
    }
}
