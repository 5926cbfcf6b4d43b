using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class TrackingLocation
    {
        /// <summary>
        /// TaskID and LocationID together identify one row. CompletedCount is counted out of
        /// StoreCount.
        /// </summary>
        public int TaskID { get; set; }
        public int LocationID { get; set; }
        public int StoreCount { get; set; }
        public int CompletedCount { get; set; }
    }
}
