/*
 * Groups a store, an integer state and the pictures that go with them.
 */
using System.Collections.Generic;
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class TaskStatusCompletion
    {
        #region [ Public Properties ]

        public string Stores { get; set; }

        public List<TaskPictures> TaskPictures { get; set; }

        public int StoreID { get; set; }

        public int State { get; set; }

        #endregion [ Public Properties ]

        #region [ Constructors ]
        /// <summary>
        /// TaskPictures starts as an empty list, so callers can add to it without a null check;
        /// Stores starts null, and StoreID and State start at 0.
        /// </summary>
        public TaskStatusCompletion()
        {
            this.Stores = null;
            this.TaskPictures = new List<TaskPictures>();
        }

        #endregion [ End Public Constructors ]
    }
}
