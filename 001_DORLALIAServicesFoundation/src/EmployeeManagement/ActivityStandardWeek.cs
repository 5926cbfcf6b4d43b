/*
 * Holds one numbered week of activity standards: the selling and non-selling activity items for
 * that week plus a cap, Max, flagged by IsMaxPercent. The constructor leaves Max at 0, the week at
 * 0 and both lists empty but non-null.
 */
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [T4TS.TypeScriptInterface]
    public class ActivityStandardWeek
    {
        private bool isMaxPercent;
        private byte week;
        private List<SellingActivityItem> sellingActivities;
        private List<NonSellingActivityItem> nonSellingActivities;
        /// <summary>
        /// Stored as a short, so no cap above 32767 can be held, whichever unit applies.
        /// </summary>
        private short max; // Can be either minutes or percentage

        public bool IsMaxPercent
        {
            get { return isMaxPercent; }
            set { isMaxPercent = value; }
        }

        public byte Week
        {
            get { return week; }
            set { week = value; }
        }

        public List<SellingActivityItem> SellingActivities
        {
            get { return sellingActivities; }
            set { sellingActivities = value; }
        }

        public List<NonSellingActivityItem> NonSellingActivities
        {
            get { return nonSellingActivities; }
            set { nonSellingActivities = value; }
        }

        public short Max
        {
            get { return max; }
            set { max = value; }
        }

        public ActivityStandardWeek()
        {
            this.isMaxPercent = false;
            this.week = 0;
            // Max and NonSellingActivities are set through their setters, which only store the
            // value, so this matches assigning the fields directly.
            this.Max = 0;
            this.sellingActivities = new List<SellingActivityItem>();
            this.NonSellingActivities = new List<NonSellingActivityItem>();
        }
    }
}
