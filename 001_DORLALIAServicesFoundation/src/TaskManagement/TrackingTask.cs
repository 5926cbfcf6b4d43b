using System;
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class TrackingTask
    {
        #region [ Public Properties ]

        /// <summary>
        /// TaskNumber is an int here, while it is a string on Task.
        /// </summary>
        public int TaskID { get; set; }
        public int TaskNumber { get; set; }
        public string Name { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int TaskCategoryID { get; set; }
        public double? WorkEffort { get; set; }

        #endregion [ End Public Properties ]
    }

}
