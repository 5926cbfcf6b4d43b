/*
 * Carries a fiscal period, quarter and season as numbers, each paired with a full and a short
 * display name, and is marked for T4TS to generate a TypeScript interface. Every field is reached
 * only through its get/set property. The constructor puts the object into an unset state that
 * callers then fill in.
 */
using System;

namespace DORLALIA.Services.Foundation.Base.Fiscal
{
    [T4TS.TypeScriptInterface]
    public class FiscalPeriodName
    {
        /// <summary>
        /// Int32 here, while FiscalWeek stores its period as a byte, so moving a value from this
        /// class into FiscalWeek.Period needs an explicit cast.
        /// </summary>
        private Int32 period;
        public Int32 Period
        {
            get { return period; }
            set { period = value; }
        }

        private Int32 quarter;
        public Int32 Quarter
        {
            get { return quarter; }
            set { quarter = value; }
        }

        private Int32 season;
        public Int32 Season
        {
            get { return season; }
            set { season = value; }
        }

        private string periodName;
        public string PeriodName
        {
            get { return periodName; }
            set { periodName= value; }
        }

        private string periodNameShort;
        public string PeriodNameShort
        {
            get { return periodNameShort; }
            set { periodNameShort = value; }
        }

        private string quarterName;
        public string QuarterName
        {
            get { return quarterName; }
            set { quarterName = value; }
        }

        private string quarterNameShort;
        public string QuarterNameShort
        {
            get { return quarterNameShort; }
            set { quarterNameShort = value; }
        }

        private string seasonName;
        public string SeasonName
        {
            get { return seasonName; }
            set { seasonName = value; }
        }

        private string seasonNameShort;
        public string SeasonNameShort
        {
            get { return seasonNameShort; }
            set { seasonNameShort = value; }
        }

        /// <summary>
        /// Numbers start at -1 and names at null, so a caller can tell fields that were never
        /// filled in from ones set to 0 or an empty string.
        /// </summary>
        public FiscalPeriodName()
        {
            this.period = -1;
            this.quarter = -1;
            this.season = -1;
            this.periodName = null;
            this.periodNameShort = null;
            this.quarterName = null;
            this.quarterNameShort = null;
            this.seasonName = null;
            this.seasonNameShort = null;
        }
    }
}
