using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    /// <summary>
    /// A group of boards together with the edit flags and values needed to save changes to it.
    /// </summary>
    [TypeScriptInterface]
    public class DiscussionBoardGroup
    {
#region Properties
        public int DiscussionBoardGroupID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public byte LocationType { get; set; }
        public bool ShowInEss { get; set; }
        public List<DiscussionBoardGroupDocument> Documents { get; set; }
        public List<DiscussionBoardGroupOwner> Owners { get; set; }
        public List<DiscussionBoardGroupMember> Members { get; set; }
        public List<DiscussionBoard> ChildBoards { get; set; }
        #endregion

        #region Change related stuff
        /// <summary>
        /// Each Update flag marks which part of the group a save should apply.
        /// </summary>
        public bool UpdateName { get; set; }
        public bool UpdateDescription { get; set; }
        public bool UpdateShowInEss { get; set; }
        public bool UpdateMember { get; set; }
        public bool UpdateOwner { get; set; }
        public bool UpdateDocuments { get; set; }
        public bool UpdateLocation { get; set; }
        /// <summary>
        /// These ID and deletion fields are plain strings, so their format is set by whatever
        /// builds and reads them.
        /// </summary>
        public string NewLocationIDs { get; set; }
        public string NewStoreIDs { get; set; }
        public string DiscussionBoardsToBeDeleted { get; set; }
        public int? StoreAttributeID { get; set; }
        public string CustomStoreGroup { get; set; }
        #endregion

        /// <summary>
        /// ID -1 marks an unsaved group; all lists start empty so callers can add without null
        /// checks.
        /// </summary>
        public DiscussionBoardGroup()
        {
            this.DiscussionBoardGroupID = -1;
            this.Name = "";
            this.ShowInEss = false;
            this.Description = "";
            this.ShowInEss = false;
            this.ChildBoards = new List<DiscussionBoard>();
            this.Documents = new List<DiscussionBoardGroupDocument>();
            this.Owners = new List<DiscussionBoardGroupOwner>();
            this.Members = new List<DiscussionBoardGroupMember>();
        }
    }
}
