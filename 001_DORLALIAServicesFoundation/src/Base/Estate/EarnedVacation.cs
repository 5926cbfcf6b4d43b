/*
 * Links an employee status ID to an earned vacation percentage. A new instance holds status -1 and
 * percentage 0 until set.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
    [TypeScriptInterface]
    public class EarnedVacation
    {
        private int employeeStatusID;
        /// <summary>
        /// No range is enforced, so the scale of the value depends on whoever fills it.
        /// </summary>
        private double earnedVacationPercentage;

        public int EmployeeStatusID
        {
            get { return this.employeeStatusID; }
            set { this.employeeStatusID = value; }
        }

        public double EarnedVacationPercentage
        {
            get { return this.earnedVacationPercentage; }
            set { this.earnedVacationPercentage = value; }
        }

        public EarnedVacation()
        {
            this.employeeStatusID = -1;
            this.earnedVacationPercentage = 0;
        }
    }
}
