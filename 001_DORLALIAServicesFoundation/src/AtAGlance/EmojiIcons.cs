namespace DORLALIA.Services.Foundation.AtAGlance
{
    using System.Collections.Generic;
    using T4TS;

    /// <summary>
    /// Defines the <see cref="EmojiIcons" />.
    /// </summary>
    [TypeScriptInterface]
    public class EmojiIcons
    {
        /// <summary>
        /// Gets or sets the Emojis.
        /// </summary>
        public string Emojis { get; set; }

        /// <summary>
        /// Gets or sets the Count.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// This list is never initialized here and stays null until it is assigned.
        /// </summary>
        public List<string> UnicodeEmojis { get; set; }
    }
}
