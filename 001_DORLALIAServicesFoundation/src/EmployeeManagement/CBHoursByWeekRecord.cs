/*
 * Holds the same breakdown as the per-day record but without a Day, giving hours per company,
 * location, pay type, role and department as strings.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class CBHoursByWeekRecord
    {
        public string EmployeeID { get; set; }
        public string WorkCompany { get; set; }
        public string WorkLocation { get; set; }
        public string PayType { get; set; }
        public string Role { get; set; }
        public string Dept { get; set; }
        public string WorkHours { get; set; }
    }
}
