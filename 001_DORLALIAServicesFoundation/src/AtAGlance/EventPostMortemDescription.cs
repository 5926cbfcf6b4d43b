using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines EventPostMortemDescription class
    /// </summary>
    [TypeScriptInterface]
    public class EventPostMortemDescription
    {
        /// <summary>
        /// Gets or sets EventPostMortemID
        /// </summary>
        public int EventPostMortemID { get; set; }

        /// <summary>
        /// Gets or sets Description
        /// </summary>
        public string Description { get; set; }
    }
}
