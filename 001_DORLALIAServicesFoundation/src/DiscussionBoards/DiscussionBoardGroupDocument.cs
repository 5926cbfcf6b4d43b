/*
 * Extends the board document with a group resource ID and a group ID, and copies from the same
 * communication sources as the base class. Its copying constructors run the empty base constructor
 * and then set every field themselves, with all three IDs at -1.
 */
using System;
using DORLALIA.Services.Foundation.Communication;
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class DiscussionBoardGroupDocument : DiscussionBoardDocument
    {
        public int DiscussionBoardGroupResourceID { get; set; }
        public int DiscussionBoardGroupID { get; set; }

        public DiscussionBoardGroupDocument() : base()
        {}

        /// <summary>
        /// Uses the same mapping as the base list-item constructor: IsFile comes from a positive
        /// FileID, and today's date is used when StartDate is null.
        /// </summary>
        public DiscussionBoardGroupDocument(Communication.CommunicationDocumentListItem original)
        {
            this.DiscussionBoardGroupResourceID = -1;
            this.DiscussionBoardID = -1; ;
            this.DiscussionBoardGroupID = -1; ;
            this.CommunicationDocumentID = original.CommunicationID;
            this.IsFile = original.FileID > 0;
            this.FileID = original.FileID;
            this.Name = original.Name;
            this.Description = original.Description;
            this.Creator = original.Creator;
            this.StartDate = original.StartDate ?? DateTime.Today;
        }

        /// <summary>
        /// Maps the dashboard entry's title, content and user name to Name, Description and
        /// Creator, and copies StartDate directly.
        /// </summary>
        public DiscussionBoardGroupDocument(DORLALIA.Services.Foundation.Communication.CommunicationDashboardData original)
        {
            this.DiscussionBoardGroupResourceID = -1;
            this.DiscussionBoardID = -1;
            this.DiscussionBoardGroupID = -1;
            this.CommunicationDocumentID = original.CommunicationID;
            this.IsFile = original.FileID > 0;
            this.FileID = original.FileID;
            this.Name = original.DocumentTitle;
            this.Description = original.Content;
            this.Creator = original.UserName;
            this.StartDate = original.StartDate;
        }
    }
}
