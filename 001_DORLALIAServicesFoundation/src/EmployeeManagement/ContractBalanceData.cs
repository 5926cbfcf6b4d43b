/*
 * Pairs an employee's monthly contract hours with the hours counted so far. The class is exposed
 * to TypeScript through T4TS.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class ContractBalanceData
    {
        #region Variables
        private int employeeID;
        private double monthlyHours;
        private double currentHours;

        #endregion

        #region Properties
        public int EmployeeID
        {
            get
            {
                return employeeID;
            }
            set
            {
                employeeID = value;
            }
        }

        public double MonthlyHours
        {
            get
            {
                return monthlyHours;
            }
            set
            {
                monthlyHours = value;
            }
        }

        /// <summary>
        /// CurrentHours is stored independently, and nothing here compares it with MonthlyHours or
        /// caps it.
        /// </summary>
        public double CurrentHours
        {
            get
            {
                return currentHours;
            }
            set
            {
                currentHours = value;
            }
        }

        #endregion

        #region Constructor

        public ContractBalanceData()
        {
            // An employee ID of -1 marks an instance not yet tied to an employee, and both hour
            // totals start at zero.
            employeeID = -1;
            monthlyHours = 0;
            currentHours = 0; 
        }

        #endregion
    }
}
