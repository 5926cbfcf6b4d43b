/*
 * Holds a base multiplier and an optional holiday multiplier for one employee status identified by
 * a byte. Clone produces an independent copy.
 */
namespace DORLALIA.Services.Foundation.Base.Estate
{
    using T4TS;

    [TypeScriptInterface]
    public class ZoneRuleMultiplier
    {
        /// <summary>
        /// A byte, unlike the int status IDs in the neighbouring classes, so values run from 0 to
        /// 255 and the default is 0 rather than -1.
        /// </summary>
        private byte employeeStatusID;
        private double multiplier;
        private double? holidayMultiplier;

        public byte EmployeeStatusID
        {
            get { return this.employeeStatusID; }
            set { this.employeeStatusID = value; }
        }

        public double Multiplier
        {
            get { return this.multiplier; }
            set { this.multiplier = value; }
        }

        public double? HolidayMultiplier
        {
            get { return this.holidayMultiplier; }
            set { this.holidayMultiplier = value; }
        }

        public ZoneRuleMultiplier()
        {
            this.employeeStatusID = 0;
            // The base multiplier defaults to 1.0, a neutral factor, while the holiday multiplier
            // stays null.
            this.multiplier = 1.0D;
            this.holidayMultiplier = null;
        }

        /// <summary>
        /// Takes a non-nullable holiday multiplier, so instances built here always have one. Only
        /// the parameterless constructor or the setter can leave it null.
        /// </summary>
        public ZoneRuleMultiplier(byte employeeStatusID, double multiplier, double holidayMultiplier)
        {
            this.employeeStatusID = employeeStatusID;
            this.multiplier = multiplier;
            this.holidayMultiplier = holidayMultiplier;
        }

        /// <summary>
        /// Copies all three fields, which are value types, so changing the copy never affects the
        /// original.
        /// </summary>
        public ZoneRuleMultiplier Clone()
        {
            return new ZoneRuleMultiplier()
            {
                employeeStatusID = this.employeeStatusID,
                multiplier = this.multiplier,
                holidayMultiplier = this.holidayMultiplier
            };
        }
    }
}
