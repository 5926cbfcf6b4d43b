/*
 * Carries the per-KPI settings of a target request: store IDs as one string, whether values are
 * summed, a week selection type, an optional year and week range, and optional percentage and
 * absolute factors. The range and factors are nullable, so an unset value stays distinct from 0.
 */
using T4TS;
using DORLALIA.Services.Foundation.Common;
using static DORLALIA.Services.Foundation.Common.WeekSelectionTypes;

namespace DORLALIA.Services.Foundation.Base.Targets
{
    [TypeScriptInterface]
    public class NewTargetKPI
    {
        /// <summary>
        /// Store IDs are kept as a single string; nothing here splits or checks it.
        /// </summary>
        private string storeIDs;
        private int kpiID;
        private bool isSummed;
        private WeekSelectionTypes weekSelectionType;
        private short? yearFrom;
        private byte? weekFrom;
        private short? yearTo;
        private byte? weekTo;
        private double? percentageFactor;
        private double? absoluteFactor;

        #region Public Fields

        public string StoreIDs { get { return storeIDs; } set { storeIDs = value; } }
        public int KPIID { get { return kpiID; } set { kpiID = value; } }
        public bool IsSummed { get { return isSummed; } set { isSummed = value; } }
        public WeekSelectionTypes WeekSelectionType { get { return weekSelectionType; } set { weekSelectionType = value; } }
        public short? YearFrom { get { return yearFrom; } set { yearFrom = value; } }
        public byte? WeekFrom { get { return weekFrom; } set { weekFrom = value; } }
        public short? YearTo { get { return yearTo; } set { yearTo = value; } }
        public byte? WeekTo { get { return weekTo; } set { weekTo = value; } }
        public double? PercentageFactor { get { return percentageFactor; } set { percentageFactor = value; } }
        public double? AbsoluteFactor { get { return absoluteFactor; } set { absoluteFactor = value; } }

        #endregion


        public NewTargetKPI()
        {
            this.storeIDs = null;
            this.kpiID = -1;
            // IsSummed starts true, the only flag in these target classes with a true default.
            this.isSummed = true;
            this.weekSelectionType = WeekSelectionTypes.None;
            this.yearFrom = null;
            this.weekFrom = null;
            this.yearTo = null;
            this.weekTo = null;
            this.percentageFactor = null;
            this.absoluteFactor = null;
        }
    }
}
