/*
 * Carries per-task completion figures (counts of complete and not complete, a percentage and an
 * average effort) as auto-properties exposed to TypeScript through T4TS; nothing here computes
 * them.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    [TypeScriptInterface()]
    public class OpenTaskDetails
    {
        #region Properties

        public int TaskID { get; set; }
        public string TaskName { get; set; }
        public string TaskNumber { get; set; }
        public double AvgerageStoreWorkEffort { get; set; }
        public int Complete { get; set; }
        public int NotComplete { get; set; }
        public double PercentComplete { get; set; }

        #endregion
    }
}
