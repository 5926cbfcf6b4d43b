/*
 * Record tying a text message to an employee ID, with optional date, employee number and full-name
 * strings. The two-argument constructor sets only the ID and text, leaving the other fields null.
 */
using System.Web;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class ScheduleException
    {
        public int EmployeeID;
        public string Text;
        public string Date;
        public string EmployeeNumber;
        public string FullName;

        public ScheduleException() {}

        public ScheduleException(int employeeID, string text)
        {
            this.EmployeeID = employeeID;
            this.Text = text;
        }
    }
}
