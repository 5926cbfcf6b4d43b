using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines EventPostMortemReportStoreData class
    /// </summary>
    [TypeScriptInterface]
    public class EventPostMortemReportStoreData
    {
        /// <summary>
        /// Gets or sets ReportType
        /// </summary>
        public int ReportType { get; set; }

        /// <summary>
        /// Gets or sets Data
        /// </summary>
        public object Data { get; set; }
    }
}
