/*
 * Holds an employee's hours for one day, split by work company, location, pay type, role and
 * department. The hours value is a string, not a number.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class CBHoursByDayRecord
    {
        public string Day { get; set; }
        public string EmployeeID { get; set; }
        public string WorkCompany { get; set; }
        public string WorkLocation { get; set; }
        public string PayType { get; set; }
        public string Role { get; set; }
        public string Dept { get; set; }
        public string WorkHours { get; set; }
    }
}
