using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class TrackingStore
    {
        /// <summary>
        /// This row holds the completion state of one store for one task at one location.
        /// </summary>
        public int TaskID { get; set; }
        public int StoreID { get; set; }
        public int LocationID { get; set; }
        public bool Completed { get; set; }
    }
}
