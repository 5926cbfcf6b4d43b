/*
 * Wraps a list of CBPayroll entries under one property of the same name.
 */
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class CBPayrollClass
    {
        public List<CBPayroll> CBPayroll { get; set; }
    }
}
