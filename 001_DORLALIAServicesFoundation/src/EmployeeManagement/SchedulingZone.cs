/*
 * Names a scheduling zone and ties it to a department ID. The class is exposed to TypeScript
 * through T4TS.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class SchedulingZone
    {
        #region Variables
        private Int32 departmentID;
        private string name;
        #endregion

        #region Properties
        public Int32 DepartmentID
        {
            get
            {
                return departmentID;
            }
            set
            {
                departmentID = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        #endregion

        #region Constructor
        public SchedulingZone()
        {
            // A department ID of -1 and a null name mean a fresh zone has no department and no
            // name until a caller sets them.
            departmentID = -1;
            name = null;
        }
        #endregion
    }
}
