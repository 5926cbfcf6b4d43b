/*
 * Models a discussion board with its location scope (store, store attribute, location, custom
 * store group and location type), created and changed audit fields, and lists of documents, posts,
 * owners and members, exported to TypeScript. The nullable IDs let a board leave unused scopes
 * unset.
 */
using System;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class DiscussionBoard
    {
        public int DiscussionBoardID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int? StoreID { get; set; }
        public int? StoreAttributeID { get; set; }
        public int? LocationID { get; set; }
        public string CustomStoreGroup { get; set; }
        public byte LocationType { get; set; }
        public DateTime CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public string CreatedByUsername { get; set; }
        public DateTime? ChangeDate { get; set; }
        public int? ChangedBy { get; set; }
        public string ChangedByUsername { get; set; }
        public int UsersCount { get; set; } 
        public List<DiscussionBoardDocument> Documents { get; set; }
        public List<DiscussionBoardPost> Posts { get; set; }
        public List<DiscussionBoardOwner> Owners { get; set; }
        public List<DiscussionBoardMember> Members { get; set; }
        /// <summary>
        /// Renders CreatedDate with the current culture's short date pattern.
        /// </summary>
        public string DateString
        {
            get { return CreatedDate.ToString("d"); }
        }
        public bool ShowInEss { get; set; }
        public int? GroupID { get; set; }

        /// <summary>
        /// A new board starts with ID -1, an empty name and an empty Documents list, while Posts,
        /// Owners and Members stay null.
        /// </summary>
        public DiscussionBoard()
        {
            this.DiscussionBoardID = -1;
            this.Name = "";
            this.ShowInEss = false;
            this.Documents = new List<DiscussionBoardDocument>();
        }

        /// <summary>
        /// Each int argument converts to its nullable property, so every scope ID set here is
        /// non-null; none of the lists is created, so Documents is null after this constructor.
        /// </summary>
        public DiscussionBoard(int discussionBoardID, byte locationTypeID, string name, int storeID, int locationID, int storeAttributeID, string customStoreGroup, bool showInEss, int groupID)
        {
            this.DiscussionBoardID = discussionBoardID;
            this.LocationType = locationTypeID;
            this.Name = name;
            this.StoreID = storeID;
            this.LocationID = locationID;
            this.StoreAttributeID = storeAttributeID;
            this.CustomStoreGroup = customStoreGroup;
            this.ShowInEss = showInEss;
            this.GroupID = groupID;
        }
    }
}
