namespace DORLALIA.Services.Foundation.AtAGlance
{
    using System;
    using System.Collections.Generic;
    using T4TS;

    /// <summary>
    /// Defines the <see cref="BulletinBoard" />.
    /// </summary>
    [TypeScriptInterface]
    public class BulletinBoard
    {
        /// <summary>
        /// Gets or sets the BulletinBoardID.
        /// </summary>
        public int BulletinBoardID { get; set; }

        /// <summary>
        /// Gets or sets the UserID.
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// Gets or sets the LocationID.
        /// </summary>
        public int LocationID { get; set; }

        /// <summary>
        /// Gets or sets the Message.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the PostedDate.
        /// </summary>
        public DateTime PostedDate { get; set; }

        /// <summary>
        /// Gets or sets the Likes.
        /// </summary>
        public int Likes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether UserAlreadyLiked.
        /// </summary>
        public bool UserAlreadyLiked { get; set; }

        public List<BulletinBoardComments> BulletinBoardComments { get; set; }

        public string UserName { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="BulletinBoard"/> class.
        /// </summary>
        public BulletinBoard()
        {
            this.BulletinBoardID = -1;
            this.UserID = -1;
            this.LocationID = -1;
            this.Message = null;
            // New posts default to today's local date at midnight, not the current time, so posts
            // created on the same day share one PostedDate until it is set.
            this.PostedDate = DateTime.Today;
            this.Likes = 0;
            this.UserAlreadyLiked = false;
            // The comment list starts empty rather than null, so callers can add to it straight
            // away. UserName is not initialized and stays null.
            this.BulletinBoardComments = new List<BulletinBoardComments>();
        }
    }
}
