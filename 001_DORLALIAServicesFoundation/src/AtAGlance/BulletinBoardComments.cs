namespace DORLALIA.Services.Foundation.AtAGlance
{
    using System;
    using T4TS;

    /// <summary>
    /// Defines the <see cref="BulletinBoardComments" />.
    /// </summary>
    [TypeScriptInterface]
    public class BulletinBoardComments
    {
        /// <summary>
        /// Gets or sets the BulletinBoardID.
        /// </summary>
        public int BulletinBoardID { get; set; }

        /// <summary>
        /// Gets or sets the CommentID.
        /// </summary>
        public int CommentID { get; set; }

        /// <summary>
        /// Gets or sets the UserID.
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// Gets or sets the Comment.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Gets or sets the PostedDate.
        /// </summary>
        public DateTime PostedDate { get; set; }

        /// <summary>
        /// Gets or sets the Username.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BulletinBoardComments"/> class.
        /// </summary>
        public BulletinBoardComments()
        {
            this.BulletinBoardID = -1;
            this.CommentID = -1;
            this.UserID = -1;
            this.Comment = null;
            this.Username = null;
            // PostedDate defaults to the local date with no time of day, so ordering comments by
            // it alone cannot separate comments made on the same day.
            this.PostedDate = DateTime.Today;
        }
    }
}
