/*
 * Describes one tier of an over-hours band as a From–To range paired with a multiplier. Nothing
 * here checks that From is below To or that tiers don't overlap, and all three values start at 0.
 */
using System.Linq;

using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
    [TypeScriptInterface]
    public class ContractManagementTieredOverHours
    {
        private double from;
        private double to;
        private double multiplier;

        public double From
        {
            get { return this.from; }
            set { this.from = value; }
        }

        public double To
        {
            get { return this.to; }
            set { this.to = value; }
        }

        public double Multiplier
        {
            get { return this.multiplier; }
            set { this.multiplier = value; }
        }

        public ContractManagementTieredOverHours()
        {
            this.from = 0;
            this.to = 0;
            this.multiplier = 0;
        }
    }
}
