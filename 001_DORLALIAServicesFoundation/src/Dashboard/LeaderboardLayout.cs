/*
 * Describes how one leaderboard is set up: its type, the integer settings RankBy, RankWithin,
 * RankOn, KPIID and TimePeriod, how many rows to show, and the CompStoresOnly flag. Each property
 * is a plain wrapper over a private field, so any value can be set with no range checks. The
 * constructor supplies the values that a caller sees when it sets nothing, and T4TS exports the
 * shape to TypeScript.
 */
using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.Dashboard
{
    [TypeScriptInterface]
    public class LeaderboardLayout
    {
        private LeaderboardType leaderboardType;
        public LeaderboardType LeaderboardType
        {
            get { return this.leaderboardType; }
            set { this.leaderboardType = value; }
        }

        private int rankBy;
        public int RankBy
        {
            get { return this.rankBy; }
            set { this.rankBy = value; }
        }

        private int rankWithin;
        public int RankWithin
        {
            get { return this.rankWithin; }
            set { this.rankWithin = value; }
        }


        private int rankOn;
        public int RankOn
        {
            get { return this.rankOn; }
            set { this.rankOn = value; }
        }

        private int count;
        public int Count
        {
            get { return this.count; }
            set { this.count = value; }
        }

        private int kpiId;
        public int KPIID
        {
            get { return this.kpiId; }
            set { this.kpiId = value; }
        }

        private int timePeriod;
        public int TimePeriod
        {
            get { return this.timePeriod; }
            set { this.timePeriod = value; }
        }

        private bool compStoresOnly;
        public bool CompStoresOnly
        {
            get { return this.compStoresOnly; }
            set { this.compStoresOnly = value; }
        }

        /// <summary>
        /// Defaults are the Location type, -1 for RankBy, RankOn, RankWithin and KPIID, Count 5,
        /// TimePeriod 1 and CompStoresOnly false; code that reads a fresh layout sees these until a
        /// caller overwrites them.
        /// </summary>
        public LeaderboardLayout()
        {
            this.leaderboardType = LeaderboardType.Location;
            this.rankBy = -1;
            this.rankOn = -1;
            this.rankWithin = -1;
            this.count = 5;
            this.kpiId = -1;
            this.timePeriod = 1;
            this.compStoresOnly = false;
        }
    }
}
