/*
 * Names one stat holiday calculation by a byte ID (0–255) and exports it through T4TS. A new
 * instance has ID 0 and a null name, and with no two-argument constructor, both values are set
 * through the properties.
 */
using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.StatHolidays
{
    [TypeScriptInterface]
    public class StatHolidayCalculation
    {
        private byte statHolidayCalculationID;
        private string name;

        public byte StatHolidayCalculationID
        {
            get { return this.statHolidayCalculationID; }
            set { this.statHolidayCalculationID = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public StatHolidayCalculation()
        {
            this.statHolidayCalculationID = 0;
            this.name = null;
        }
    }
}
