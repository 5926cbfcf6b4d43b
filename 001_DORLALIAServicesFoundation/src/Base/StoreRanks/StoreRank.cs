/*
 * Holds one store's KPI value and its ranks for a single KPI, along with a child list of further
 * StoreRank entries, a store group rank and a title. Each rank starts at -1 until it is assigned.
 * Ordering goes through CompareTo, which looks only at KPIValue, so sorting a list puts entries in
 * order from the lowest value to the highest.
 */
using System;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.StoreRanks
{
    [TypeScriptInterface]
    public class StoreRank : IComparable<StoreRank>
    {
        private int storeID;

        public int StoreID
        {
            get { return this.storeID; }
            set { this.storeID = value; }
        }

        private int kPIID;

        public int KPIID
        {
            get { return this.kPIID; }
            set { this.kPIID = value; }
        }
        private int rank;

        public int Rank
        {
            get { return this.rank; }
            set { this.rank = value; }
        }
        private int marketRank;

        public int MarketRank
        {
            get { return this.marketRank; }
            set { this.marketRank = value; }
        }
        private int regionRank;

        public int RegionRank
        {
            get { return this.regionRank; }
            set { this.regionRank = value; }
        }
        private double kPIValue;

        public double KPIValue
        {
            get { return this.kPIValue; }
            set { this.kPIValue = value; }
        }

        /// <summary>
        /// Only the StoreRank(int kPIID) constructor creates this list. The other constructors
        /// leave it null, so code that adds children must assign a list first.
        /// </summary>
        private List<StoreRank> storeRanks;

        public List<StoreRank> StoreRanks
        {
            get { return this.storeRanks; }
            set { this.storeRanks = value; }
        }

        private int storeGroupRank;

        public int StoreGroupRank
        {
            get { return this.storeGroupRank; }
            set { this.storeGroupRank = value; }
        }

        private String rankTitle;

        public String RankTitle
        {
            get { return this.rankTitle; }
            set { this.rankTitle = value; }
        }

        /// <summary>
        /// Unlike the other constructors, this one leaves storeGroupRank at 0 rather than -1. It
        /// also leaves storeRanks null.
        /// </summary>
        public StoreRank()
        {
            this.storeID = -1;
            this.kPIID = -1;
            this.rank = -1;
            this.marketRank = -1;
            this.regionRank = -1;
            this.kPIValue = 0;
        }

        /// <summary>
        /// Builds a container for a single KPI: it has no store ID, its child list is empty and
        /// every rank is -1.
        /// </summary>
        public StoreRank(int kPIID)
        {
            this.storeID = -1;
            this.kPIID = kPIID;
            this.rank = -1;
            this.marketRank = -1;
            this.regionRank = -1;
            this.kPIValue = 0;
            this.storeRanks = new List<StoreRank>();
            this.storeGroupRank = -1;
            this.rankTitle = null;
        }

        /// <summary>
        /// Sets the store, the KPI and the value but leaves every rank at -1. The child list stays
        /// null.
        /// </summary>
        public StoreRank(int storeID, int kPIID, double kPIValue)
        {
            this.storeID = storeID;
            this.kPIID = kPIID;            
            this.kPIValue = kPIValue;
            this.rank = -1;
            this.marketRank = -1;
            this.regionRank = -1;
            this.storeGroupRank = -1;
            this.rankTitle = null;
        }

        public StoreRank(int storeID, int kPIID, int rank, double kPIValue)
        {
            this.storeID = storeID;
            this.kPIID = kPIID;
            this.rank = rank;
            this.kPIValue = kPIValue;
            this.marketRank = -1;
            this.regionRank = -1;
            this.storeGroupRank = -1;
            this.rankTitle = null;
        }

        /// <summary>
        /// Compares by KPIValue only. For example, values 3.5 and 7.0 give -1, so 3.5 sorts first.
        /// Equal values give 0, and List.Sort does not promise to keep such entries in their input
        /// order.
        /// </summary>
        public int CompareTo(StoreRank storeRank)
        {
            return double.Parse(this.kPIValue.ToString()).CompareTo(double.Parse(storeRank.KPIValue.ToString()));
        }
    }
}
