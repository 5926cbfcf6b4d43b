/*
 * One term of an opportunity calculation: a sign, a KPI name and the comparative to use. The
 * constructor starts with empty strings and the Actual comparative, so a new item has no null
 * field.
 */
using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.DecisionTree
{
    [TypeScriptInterface]
    public class OpportunityCalculationItem
    {
        public string Sign { get; set; }

        public string KPI { get; set; }

        public OpportunityCalculationComparativeTypes Comparative { get; set; }

        public OpportunityCalculationItem()
        {
            this.Sign = "";
            this.KPI = "";
            this.Comparative = OpportunityCalculationComparativeTypes.Actual;
        }
    }

}
