/*
 * Holds the over-hours settings for one employee status as a mutable data object: a multiplier
 * plus flags for premiums and stat holidays counting toward the contract, tiered rates, payout of
 * over hours and premiums feeding into OT. The class computes nothing itself; callers read the
 * flags and the multiplier.
 */
using System;

using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
    [TypeScriptInterface]
    public class ContractManagementOverHours
    {
        /// <summary>
        /// Set to -1 by the parameterless constructor, so a fresh instance carries -1 until a real
        /// status is assigned.
        /// </summary>
        private int employeeStatusID;
        private Boolean premiumToContract;
        private Boolean statHolidayToContract;
        /// <summary>
        /// Exposed through OverHoursMultipler; it starts at 0, not 1, so a caller that uses it as a
        /// factor before setting it gets zero.
        /// </summary>
        private double overHoursMultiplier;
        private Boolean useTiered;
        private Boolean overHoursPaidOut;
        private Boolean premiumsToOT;

        public int EmployeeStatusID
        {
            get { return this.employeeStatusID; }
            set { this.employeeStatusID = value; }
        }

        public Boolean PremiumToContract
        {
            get { return this.premiumToContract; }
            set { this.premiumToContract = value; }
        }

        public Boolean StatHolidayToContract
        {
            get { return this.statHolidayToContract; }
            set { this.statHolidayToContract = value; }
        }

        public double OverHoursMultipler
        {
            get { return this.overHoursMultiplier; }
            set { this.overHoursMultiplier = value; }
        }

        public Boolean UseTiered
        {
            get { return this.useTiered; }
            set { this.useTiered = value; }
        }

        public Boolean OverHoursPaidOut
        {
            get { return this.overHoursPaidOut; }
            set { this.overHoursPaidOut = value; }
        }

        public Boolean PremiumsToOT
        {
            get { return this.premiumsToOT; }
            set { this.premiumsToOT = value; }
        }

        /// <summary>
        /// Every flag starts false, the status ID -1 and the multiplier 0, so no behaviour is
        /// switched on until the object is configured.
        /// </summary>
        public ContractManagementOverHours()
        {
            this.employeeStatusID = -1;
            this.premiumToContract = false;
            this.statHolidayToContract = false;
            this.overHoursMultiplier = 0;
            this.useTiered = false;
            this.overHoursPaidOut = false;
            this.premiumsToOT = false;
        }
    }
}
