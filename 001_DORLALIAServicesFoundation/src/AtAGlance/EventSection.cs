using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines EventSection class
    /// </summary>
    [TypeScriptInterface]
    public class EventSection
    {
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
