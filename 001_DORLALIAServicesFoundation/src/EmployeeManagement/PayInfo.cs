/*
 * Carries pay settings as public fields: a pay type code, a rate, hours per day, days per week and
 * per year, and overtime eligibility and rate. All of them are zero or false until set.
 */
using System.Web;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class PayInfo
    {
        public byte PayType;
        public double PayRate;
        public double HoursInDay;
        public double DaysInWeek;
        public double DaysInYear;
        public bool OvertimeEligible;
        public double OvertimeRate;

        public PayInfo()
        {
            this.PayType = 0;
            this.PayRate = 0;
            this.HoursInDay = 0;
            this.DaysInWeek = 0;
            this.DaysInYear = 0;
            this.OvertimeEligible = false;
            this.OvertimeRate = 0;
        }
    }
}
