/*
 * Holds one hours bank for an employee, selected by a balance type byte. It records the
 * entitlement, the hours taken and scheduled, and the remaining balance.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class EmployeeBankBalance
    {
        #region Variables
        private int employeeID;
        private byte balanceType;
        private double entitlement;
        private double taken;
        private double scheduled;
        private double balance;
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
        public byte BalanceType
        {
            get
            {
                return balanceType;
            }
            set
            {
                balanceType = value;
            }
        }
        public double Entitlement
        {
            get
            {
                return entitlement;
            }
            set
            {
                entitlement = value;
            }
        }
        public double Taken
        {
            get
            {
                return taken;
            }
            set
            {
                taken = value;
            }
        }

        public double Scheduled
        {
            get
            {
                return scheduled;
            }
            set
            {
                scheduled = value;
            }
        }

        /// <summary>
        /// Balance is stored, not computed when read. Changing Entitlement, Taken or Scheduled
        /// through their setters leaves Balance unchanged.
        /// </summary>
        public double Balance
        {
            get
            {
                return balance;
            }
            set
            {
                balance = value;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Leaves every field at zero, including Balance, so a caller using this constructor has to
        /// set Balance itself.
        /// </summary>
        public EmployeeBankBalance()
        { }

        public EmployeeBankBalance(int employeeID,
            byte balanceType,
            double entitlement,
            double taken,
            double scheduled)
        {
            this.employeeID = employeeID;
            this.balanceType = balanceType;
            this.entitlement = entitlement;
            this.taken = taken;
            this.scheduled = scheduled;
            // Balance is worked out once here as entitlement minus taken minus scheduled. For
            // example, 80 - 24 - 8 gives 48. A result such as 10 - 12 - 0 = -2 is kept, since
            // nothing stops a negative balance.
            this.balance = entitlement - taken - scheduled;
        }
        #endregion
    }
}
