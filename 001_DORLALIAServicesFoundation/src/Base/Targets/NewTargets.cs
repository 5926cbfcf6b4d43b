/*
 * Describes a target request: the stores as one ID string, a list of per-KPI settings and a week
 * range from YearFrom/WeekFrom to YearTo/WeekTo. Unlike NewTargetKPI, the range here is not
 * nullable.
 */
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Targets
{
    [TypeScriptInterface]
    public class NewTargets
    {
        private string storeIDs;
        private List<NewTargetKPI> kpis;
        private short yearFrom;
        private byte weekFrom;
        private short yearTo;
        private byte weekTo;

        #region Public Fields

        public string StoreIDs { get { return storeIDs; } set { storeIDs = value; } }
        public List<NewTargetKPI> KPIs { get { return kpis; } set { kpis = value; } }
        public short YearFrom { get { return yearFrom; } set { yearFrom = value; } }
        public byte WeekFrom { get { return weekFrom; } set { weekFrom = value; } }
        public short YearTo { get { return yearTo; } set { yearTo = value; } }
        public byte WeekTo { get { return weekTo; } set { weekTo = value; } }

        #endregion

        public NewTargets()
        {
            this.storeIDs = null;
            // The KPI list is created empty so items can be added at once; years of -1 and weeks
            // of 0 leave the range unfilled.
            this.kpis = new List<NewTargetKPI>();
            this.yearFrom = -1;
            this.weekFrom = 0;
            this.yearTo = -1;
            this.weekTo = 0;
        }
    }
}
