using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines StoreEventPostMortemSection class
    /// </summary>
    [TypeScriptInterface]
    public class StoreEventPostMortemSection
    {
        /// <summary>
        /// Gets or sets StoreEventSectionID
        /// </summary>
        public int StoreEventSectionID { get; set; }

        /// <summary>
        /// Gets or sets StoreEventPostMortemID
        /// </summary>
        public int StoreEventPostMortemID { get; set; }

        /// <summary>
        /// Gets or sets EventPostMortemSectionID
        /// </summary>
        public int EventPostMortemSectionID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsCompleted
        /// </summary>
        public bool IsCompleted { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StoreEventPostMortemSection" /> class.
        /// </summary>
        public StoreEventPostMortemSection()
        {
            // -1 marks a section not yet linked to a saved post-mortem or section record; zero is
            // not used as the unset value.
            this.StoreEventPostMortemID = -1;
            this.EventPostMortemSectionID = -1;
            // A new section always starts as not completed.
            this.IsCompleted = false;
        }
    }
}
