using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// The departments one employee may work in: a primary one and any number of secondary ones.
    /// </summary>
    [TypeScriptInterface]
    public class EmployeeDepartment
    {
        private int employeeID;
        private int primaryDepartmentID;
        private List<int> secondaryDepartmentIDs;

        public int EmployeeID { get { return employeeID; } set { employeeID = value; } }
        public int PrimaryDepartmentID { get { return primaryDepartmentID; } set { primaryDepartmentID = value; } }
        public List<int> SecondaryDepartmentIDs { get { return secondaryDepartmentIDs; } set { secondaryDepartmentIDs = value; } }

        /// <summary>
        /// Starts with no primary department (-1) and an empty list of secondary ones.
        /// </summary>
        public EmployeeDepartment()
        {
            this.primaryDepartmentID = -1;
            this.secondaryDepartmentIDs = new List<int>();
        }
    }
}
