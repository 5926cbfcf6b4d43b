/*
 * Describes a resource linked to a discussion board. It can be built empty, or copied from a
 * communication document list item or from a dashboard entry. Both copying constructors set the
 * board and resource IDs to -1 and derive IsFile from FileID.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class DiscussionBoardDocument
    {
        public int DiscussionBoardResourceID { get; set; }
        public int DiscussionBoardID { get; set; }     
        public int CommunicationDocumentID { get; set; }
        public bool IsFile { get; set; }
        public int FileID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Creator { get; set; }
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Leaves every field at its type default: zero IDs, null strings, false for IsFile and
        /// DateTime.MinValue for StartDate.
        /// </summary>
        public DiscussionBoardDocument()
        {

        }

        public DiscussionBoardDocument(Communication.CommunicationDocumentListItem original)
        {
            this.DiscussionBoardResourceID = -1;
            this.DiscussionBoardID = -1;;
            this.CommunicationDocumentID = original.CommunicationID;
            // IsFile is true only for a positive FileID, so 0 or a negative ID marks the entry as
            // not a file.
            this.IsFile = original.FileID > 0;
            this.FileID = original.FileID;
            this.Name = original.Name;
            this.Description = original.Description;
            this.Creator = original.Creator;
            // A list item with no start date gets today's date.
            this.StartDate = original.StartDate ?? DateTime.Today;
        }

        /// <summary>
        /// The dashboard entry supplies its title, content and user name as Name, Description and
        /// Creator, and its StartDate is copied as it is.
        /// </summary>
        public DiscussionBoardDocument(DORLALIA.Services.Foundation.Communication.CommunicationDashboardData original)
        {
            this.DiscussionBoardResourceID = -1;
            this.DiscussionBoardID = -1; ;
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
