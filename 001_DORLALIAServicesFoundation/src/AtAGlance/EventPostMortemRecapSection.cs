using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines EventPostMortemRecapSection class
    /// </summary>
    [TypeScriptInterface]
    public class EventPostMortemRecapSection
    {
        /// <summary>
        /// Gets or sets EventPostMortemRecapSectionID
        /// </summary>
        public int EventPostMortemRecapSectionID { get; set; }

        /// <summary>
        /// Gets or sets Success
        /// </summary>
        public string Success { get; set; }

        /// <summary>
        /// Gets or sets Different
        /// </summary>
        public string Different { get; set; }

        /// <summary>
        /// Gets or sets Comment
        /// </summary>
        public string Comment { get; set; }
    }
}
