/*
 * Holds a list of payroll export rows; the constructor creates it empty so callers can add rows
 * straight away.
 */
using System.Collections.Generic;
using System.Web;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class CYRERIOPayroll
    {
        public List<PayrollExportClass> PayrollExportClass { get; set; }

        public CYRERIOPayroll()
        {
            this.PayrollExportClass = new List<PayrollExportClass>();
        }

    }
}
