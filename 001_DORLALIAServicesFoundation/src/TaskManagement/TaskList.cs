using System;
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class TaskList 
    {

        #region [ Public Properties ]

        /// <summary>
        /// This is a flat row for listing tasks. Location is text, not an ID. HasPhoto tells
        /// whether a photo exists for the row.
        /// </summary>
        public int TaskID { get; set; }
        public string TaskNumber { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string CreatedBy { get; set; }
        public bool HasPhoto { get; set; }

        #endregion [ End Public Properties]
    }
}
