/*
 * Records, for one employee status, five eligibility flags named Stat, OT, Premium, TOIL and
 * LMEAL. Each flag is a nullable bool with three states: true, false, and null for not set. The
 * constructor leaves all five null and the status at -1.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
    [TypeScriptInterface]
    public class ZoneEligibility
    {
        private int employeeStatusID;
        /// <summary>
        /// Readers must handle null separately. For example, GetValueOrDefault() turns null into
        /// false, which erases the difference between "not set" and "explicitly not eligible".
        /// </summary>
        private Boolean? statEligible;
        private Boolean? otEligible;
        private Boolean? premiumEligible;
        private Boolean? toilEligible;
        private Boolean? lmealEligible;

        public int EmployeeStatusID
        {
            get { return this.employeeStatusID; }
            set { this.employeeStatusID = value; }
        }

        public Boolean? StatEligible
        {
            get { return this.statEligible; }
            set { this.statEligible = value; }
        }

        public Boolean? OTEligible
        {
            get { return this.otEligible; }
            set { this.otEligible = value; }
        }

        public Boolean? PremiumEligible
        {
            get { return this.premiumEligible; }
            set { this.premiumEligible = value; }
        }

        public Boolean? TOILEligible
        {
            get { return this.toilEligible; }
            set { this.toilEligible = value; }
        }

        public Boolean? LMEALEligible
        {
            get { return this.lmealEligible; }
            set { this.lmealEligible = value; }
        }

        /// <summary>
        /// A fresh instance has no answer for any flag until each one is assigned.
        /// </summary>
        public ZoneEligibility()
        {
            this.employeeStatusID = -1;
            this.statEligible = null;
            this.otEligible = null;
            this.premiumEligible = null;
            this.toilEligible = null;
            this.lmealEligible = null;
        }
    }
}
