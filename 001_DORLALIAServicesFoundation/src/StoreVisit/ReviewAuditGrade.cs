namespace DORLALIA.Services.Foundation.StoreVisit
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class ReviewAuditGrade
    {
        /// <summary>
        /// This is an ID and display name pair for one audit grade.
        /// </summary>
        public int ReviewAuditGradeID { get; set; }
        public string Name { get; set; }
    }
}
