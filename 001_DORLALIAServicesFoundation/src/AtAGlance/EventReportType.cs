using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines EventReportType class
    /// </summary>
    [TypeScriptInterface]
    public class EventReportType
    {
        /// <summary>
        /// Gets or sets EventReportTypeID
        /// </summary>
        public int EventReportTypeID { get; set; }

        /// <summary>
        /// Gets or sets EventSectionID
        /// </summary>
        public int EventSectionID { get; set; }

        /// <summary>
        /// Gets or sets Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsEnabled
        /// </summary>
        public bool IsEnabled { get; set; }
    }
}
