/*
 * Holds an employee's ID, employee number, password, and password history as a string-to-string
 * dictionary whose keys are unique.
 */
using System;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class EmployeeValidationDetails
    {
        public Int32 EmployeeID { get; set; }
        public string EmployeeNumber { get; set; }

        public string Password { get; set; }
        public Dictionary<string, string> PasswordHistory { get; set; }
    }
}
