/*
 * Holds, for one selling activity, a recommended coverage and a count as whole numbers, marked for
 * TypeScript interface generation.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [T4TS.TypeScriptInterface]
    public class SellingActivityItem
    {
        private int activityID;
        private int recommendedCoverage;
        private int count;

        public int ActivityID
        {
            get
            {
                return this.activityID;
            }
            set
            {
                this.activityID = value;
            }
        }

        public int RecommendedCoverage
        {
            get
            {
                return this.recommendedCoverage;
            }
            set
            {
                this.recommendedCoverage = value;
            }
        }

        public int Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count = value;
            }
        }

        public SellingActivityItem()
        {
            //Default Values

            this.activityID = -1;
            // Every value starts at -1, so an item never filled in differs from one with zero
            // coverage or count; nothing here checks the values set later.
            this.recommendedCoverage = -1;
            this.count = -1;
        }
    }
}
