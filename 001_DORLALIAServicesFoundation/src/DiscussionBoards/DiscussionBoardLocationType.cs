/*
 * Groups discussion boards under a location type that has a name and a display order, together
 * with IsMoved, IsDeleted and IsNew state flags. Each property wraps a private field with no
 * checks, so callers can replace the board list or set any order value. The constructors decide
 * the starting state: either placeholder values or the values passed in, with the board list
 * always starting empty.
 */
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class DiscussionBoardLocationType
    {
        private int locationTypeID;
        public int LocationTypeID
        {
            get { return this.locationTypeID; }
            set { this.locationTypeID = value; }
        }

        private string name;
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        private short displayOrder;
        public short DisplayOrder
        {
            get { return this.displayOrder; }
            set { this.displayOrder = value; }
        }

        private List<DiscussionBoard> discussionBoards;
        public List<DiscussionBoard> DiscussionBoards
        {
            get { return this.discussionBoards; }
            set { this.discussionBoards = value; }
        }
        private bool isMoved;
        public bool IsMoved
        {
            get { return this.isMoved; }
            set { this.isMoved = value; }
        }
        private bool isDeleted;
        public bool IsDeleted
        {
            get { return this.isDeleted; }
            set { this.isDeleted = value; }
        }
        private bool isNew;
        public bool IsNew
        {
            get { return this.isNew; }
            set { this.isNew = value; }
        }


        /// <summary>
        /// Default state: ID and display order -1, no name, an empty board list, and all three
        /// flags false.
        /// </summary>
        public DiscussionBoardLocationType()
        {
            this.locationTypeID = -1;
            this.name = null;
            this.displayOrder = -1;
            this.discussionBoards = new List<DiscussionBoard>();
            this.isMoved = false;
            this.isDeleted = false;
            this.isNew = false;
        }

        /// <summary>
        /// The first argument becomes LocationTypeID, and the board list starts empty here as well,
        /// so boards are added after construction.
        /// </summary>
        public DiscussionBoardLocationType(int communicationCategoryID, string name, short displayOrder, bool isMoved, bool isDeleted, bool isNew, bool isEdited = false)
        {
            this.locationTypeID = communicationCategoryID;
            this.name = name;
            this.displayOrder = displayOrder;
            this.discussionBoards = new List<DiscussionBoard>();
            this.isMoved = isMoved;
            this.isDeleted = isDeleted;
            this.isNew = isNew;
        }
    }
}
