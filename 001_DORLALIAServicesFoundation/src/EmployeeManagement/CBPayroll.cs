/*
 * Groups one payroll submission: creation date, the employee's home company and location, an app
 * version, the period-ending date and the list of CBWeek entries it covers.
 */
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class CBPayroll
    {
        public string DateCreated { get; set; }
        public string EmpHomeCompany { get; set; }
        public string EmpHomeLocation { get; set; }
        public string AppVersion { get; set; }
        public string PeriodEnding { get; set; }
        public List<CBWeek> Week { get; set; }
    }
}
