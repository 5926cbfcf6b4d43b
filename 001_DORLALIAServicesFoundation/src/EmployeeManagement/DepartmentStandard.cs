/*
 * Ties a department ID to its list of weekly activity standards, and is exposed to TypeScript
 * through T4TS.
 */
using System;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class DepartmentStandard
    {
        #region Variables
        private List<ActivityStandardWeek> weekStandards;
        private Int32 departmentID;
        #endregion

        #region Properties
        /// <summary>
        /// The setter replaces the whole list reference, so assigning null undoes the empty list
        /// made by the constructor.
        /// </summary>
        public List<ActivityStandardWeek> WeekStandards
        {
            get
            {
                return weekStandards;
            }
            set
            {
                weekStandards = value;
            }
        }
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
        #endregion

        #region Constructor
        public DepartmentStandard()
        {
            weekStandards = new List<ActivityStandardWeek>();
            // A department ID of -1 marks a department not yet set, and the list starts empty, not
            // null.
            departmentID = -1;
        }
        #endregion
    }
}
