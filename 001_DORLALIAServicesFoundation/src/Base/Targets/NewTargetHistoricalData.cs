/*
 * Pairs a KPI ID with a list of store IDs. The constructor sets the ID to -1 and leaves
 * MissingStores null, so the list must be assigned before anything is added to it.
 */
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Targets
{
    [TypeScriptInterface]
    public class NewTargetHistoricalData
    {
        private int kpiID;
        private List<int> missingStores;

        #region Public Fields

        public int KPIID  { get { return kpiID; } set { kpiID = value; } }
        public List<int> MissingStores { get { return missingStores; } set { missingStores = value; } }

        #endregion
       

        public NewTargetHistoricalData()
        {
            this.kpiID = -1;
            this.missingStores = null;
        }
    }
}
