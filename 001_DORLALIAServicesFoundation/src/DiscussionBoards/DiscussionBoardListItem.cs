/*
 * A flat row describing one discussion board entry: board ID, optional reply ID, post ID, location
 * scope fields, report flag, creator and celebrated user. Unlike DiscussionBoard, its scope IDs
 * are plain ints, so an unset ID reads 0 rather than null.
 */
namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    using T4TS;

    [TypeScriptInterface]
    public class DiscussionBoardListItem
    {
        public int DiscussionBoardID { get; set; }
        public int? DiscussionBoardReplyID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int LocationTypeID { get; set; }
        public int LocationID { get; set; }
        public int StoreID { get; set; }
        public int StoreAttributeID { get; set; }
        public string CustomStoreGroup { get; set; }
        public bool IsReported { get; set; }
        public int DiscussionBoardPostID { get; set; }
        public string CreatedBy { get; set; }
        public int CelebratedUserID { get; set; }
    }
}
