/*
 * Holds one hit from a discussion board search with its short and full phrases, the document name
 * and the date.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class BoardSearchResult
    {
        public int DiscussionBoardID { get; set; }
        public string ShortPhrase { get; set; }
        public string DocumentName { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Formats Date with the current culture's short date pattern, "d".
        /// </summary>
        public string DateString
        {
            get { return Date.ToString("d"); }
        }
        public string FullPhrase { get; set; }
    }
}
