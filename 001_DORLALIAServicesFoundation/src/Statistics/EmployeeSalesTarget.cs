using System;

using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.Statistics
{
    /// <summary>
    /// An entity class representing the target value associated with a employee's sales value.
    /// </summary>
    [Serializable()]
    public class EmployeeSalesTarget
    {
        #region Variables

        #region Field variables

        private int storeID = -1;
        private int employeeID = -1;
        private string employeeName = null;
        private double salesTarget = 0;
        private double salesTarget2 = 0;

        #endregion

        #endregion

        #region Properties

        #region Populated form database

        /// <summary>
        /// Global store ID
        /// </summary>
        public int StoreID
        {
            get { return storeID; }
            set { storeID = value; }
        }

        /// <summary>
        /// store Employee ID
        /// </summary>
        public int EmployeeID
        {
            get { return employeeID; }
            set { employeeID = value; }
        }

        /// <summary>
        /// The employee name
        /// </summary>
        public string EmployeeName
        {
            get { return employeeName; }
            set { employeeName = value; }
        }

        /// <summary>
        /// The Sales Target
        /// </summary>
        public double SalesTarget
        {
            get { return salesTarget; }
            set { salesTarget = value; }
        }

        /// <summary>
        /// A second target value set only through the full constructor or this setter; the
        /// parameterless constructor leaves it at 0.
        /// </summary>
        public double SalesTarget2
        {
            get { return salesTarget2; }
            set { salesTarget2 = value; }
        }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless constructor. Object when normally populated by calling the GetEmployeeSalesTargets method.
        /// </summary>
        public EmployeeSalesTarget()
        {
            // salesTarget2 is not reset here; it keeps its field initializer of 0, so a default
            // instance has both targets at 0 and the IDs at -1.
            storeID = -1;
            employeeID = -1;
            employeeName = null;
            salesTarget = 0;
        }

        /// <summary>
        /// Fully populated constructor 
        /// </summary>
        /// <param name="storeID">Global store id</param>
        /// <param name="employeeID">store Employee ID</param>
        /// <param name="employeeName">Employee name</param>
        /// <param name="salesTarget">Sales target for the store period</param>
        /// <param name="salesTarget2">Second sales target for the store period</param>
        public EmployeeSalesTarget(int storeID, int employeeID, string employeeName, double salesTarget, double salesTarget2)
        {
            // All five values are stored as given, with no range checks, so a negative target or a
            // null name passes through unchanged.
            this.storeID = storeID;
            this.employeeID = employeeID;
            this.employeeName = employeeName;
            this.salesTarget = salesTarget;
            this.salesTarget2 = salesTarget2;
        }

        #endregion
    }
}
