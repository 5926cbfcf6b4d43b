/*
 * Holds one store's weekly and yearly task completion percentages, together with display strings
 * derived from them, and is marked for T4TS. Store, PercentageWeek and PercentageYear are computed
 * on each read and have empty setters, so values assigned to them are dropped. Clone makes an
 * independent copy of the five stored fields.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    [TypeScriptInterface()]
    public class StoreTaskPercentageCompletionData
    {
        #region Member Variables

        private int storeID;
        private string storeCode;
        private string storeName;
        private double weeklyPercentage;
        private double yearlyPercentage;

        #endregion Member Variables

        #region Properties

        public int StoreID { get { return this.storeID; } set { this.storeID = value; } }
        public string StoreCode { get { return this.storeCode; } set { this.storeCode = value; } }
        public string StoreName { get { return this.storeName; } set { this.storeName = value; } }
        public double WeeklyPercentage { get { return this.weeklyPercentage; } set { this.weeklyPercentage = value; } }
        public double YearlyPercentage { get { return this.yearlyPercentage; } set { this.yearlyPercentage = value; } }
        /// <summary>
        /// Joins code and name with a space; a null part formats as empty, so a null code with name
        /// Main gives " Main".
        /// </summary>
        public string Store { get { return String.Format("{0} {1}", this.storeCode, this.storeName); } set { } }
        /// <summary>
        /// F1 keeps one decimal place and uses the current culture's separator, so 87.46 reads as
        /// "87.5%".
        /// </summary>
        public string PercentageWeek { get { return String.Format("{0:F1}%", this.weeklyPercentage); } set { } }
        public string PercentageYear { get { return String.Format("{0:F1}%", this.yearlyPercentage); } set { } }

        #endregion Properties

        #region Constructors

        public StoreTaskPercentageCompletionData()
        {
            storeID = -1;
            storeCode = null;
            storeName = null;
            weeklyPercentage = 0;
            yearlyPercentage = 0;
        }

        #endregion Constructors

        #region Functions

        /// <summary>
        /// Copies the five fields through the initializer into a new instance. The strings are
        /// shared references, but they cannot be changed in place.
        /// </summary>
        public StoreTaskPercentageCompletionData Clone()
        {
            return new StoreTaskPercentageCompletionData()
            {
                storeID = this.storeID,
                storeCode = this.storeCode,
                storeName = this.storeName,
                weeklyPercentage = this.weeklyPercentage,
                yearlyPercentage = this.yearlyPercentage
            };
        }

        #endregion Functions
    }
}
