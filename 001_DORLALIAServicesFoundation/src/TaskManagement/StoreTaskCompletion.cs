/*
 * Pairs overall weekly and yearly completion percentages with a per-store breakdown held as a list
 * of StoreTaskPercentageCompletionData, marked for T4TS TypeScript interface generation.
 */
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    [TypeScriptInterface()]
    public class StoreTaskCompletion
    {
        #region Member Variables

        private double weeklyPercentage;
        private double yearlyPercentage;
        private List<StoreTaskPercentageCompletionData> storesTaskPercentageCompletedData;

        #endregion Member Variables

        #region Properties

        public double WeeklyPercentage { get { return this.weeklyPercentage; } set { this.weeklyPercentage = value; } }
        public double YearlyPercentage { get { return this.yearlyPercentage; } set { this.yearlyPercentage = value; } }
        public List<StoreTaskPercentageCompletionData> StoresTaskPercentageCompletedData { get { return this.storesTaskPercentageCompletedData; } set { this.storesTaskPercentageCompletedData = value; } }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Both percentages start at 0 and the list starts empty, so the list property is non-null
        /// until a caller assigns null.
        /// </summary>
        public StoreTaskCompletion()
        {
            this.weeklyPercentage = 0;
            this.yearlyPercentage = 0;
            this.storesTaskPercentageCompletedData = new List<StoreTaskPercentageCompletionData>();
        }

        #endregion Constructors
    }
}
