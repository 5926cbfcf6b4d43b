/*
 * Plain record linking an employee ID to a store ID and an activity ID, all 0 by default. The T4TS
 * TypeScriptInterface attribute marks it for a generated TypeScript interface.
 */
using System.Web;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class EmployeeQualification
    {
        private int employeeID;
        private int storeID;
        private int activityID;

        public int EmployeeID { get { return employeeID; } set { employeeID = value; } }
        public int StoreID { get { return storeID; } set { storeID = value; } }
        public int ActivityID { get { return activityID; } set { activityID = value; } }


        public EmployeeQualification() { }
    }
}
