/*
 * Gathers an employee's pay-period balances for vacation, sick, floater, time off in lieu and ten
 * numbered extra banks, with lists of scheduled and approved hours entries. The class is exposed
 * to TypeScript through T4TS.
 */
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class EmployeePayPeriodBalances
    {
        #region Variables
        private int employeeID;
        /// <summary>
        /// Each balance is a nullable double, so null can stand for a bank with no value, apart
        /// from a real balance of zero.
        /// </summary>
        private double? vacationBalance;
        private double? sickBalance;
        private double? floaterBalance;
        private double? timeOffInLieuBalance;
        /// <summary>
        /// The ten extra banks have fixed numbered fields. Adding another bank means adding a
        /// field, a property and a constructor line.
        /// </summary>
        private double? extraBank1Balance;
        private double? extraBank2Balance;
        private double? extraBank3Balance;
        private double? extraBank4Balance;
        private double? extraBank5Balance;
        private double? extraBank6Balance;
        private double? extraBank7Balance;
        private double? extraBank8Balance;
        private double? extraBank9Balance;
        private double? extraBank10Balance;
        /// <summary>
        /// Each entry in these lists is an EmployeeHours record carrying a bank field ID, a date
        /// and a number of minutes.
        /// </summary>
        private List<EmployeeHours> scheduledHours;
        private List<EmployeeHours> approvedHours; 
        #endregion

        #region Properties


        /// <summary>
        /// The constructor's -1 marks an instance not yet tied to an employee.
        /// </summary>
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

        /// <summary>
        /// Setters store any value, including negative numbers and null. No bank in this class
        /// enforces a floor.
        /// </summary>
        public double? VacationBalance
        {
            get
            {
                return vacationBalance;
            }
            set
            {
                vacationBalance = value;
            }
        }

        public double? SickBalance
        {
            get
            {
                return sickBalance;
            }
            set
            {
                sickBalance = value;
            }
        }

        public double? FloaterBalance
        {
            get
            {
                return floaterBalance;
            }
            set
            {
                floaterBalance = value;
            }
        }

        public double? TimeOffInLieuBalance
        {
            get
            {
                return timeOffInLieuBalance;
            }
            set
            {
                timeOffInLieuBalance = value;
            }
        }

        /// <summary>
        /// ExtraBank1Balance through ExtraBank10Balance map one to one onto the numbered fields.
        /// This class offers no access by index, so choosing a bank by number means naming each
        /// property.
        /// </summary>
        public double? ExtraBank1Balance
        {
            get
            {
                return extraBank1Balance;
            }
            set
            {
                extraBank1Balance = value;
            }
        }

        public double? ExtraBank2Balance
        {
            get
            {
                return extraBank2Balance;
            }
            set
            {
                extraBank2Balance = value;
            }
        }

        public double? ExtraBank3Balance
        {
            get
            {
                return extraBank3Balance;
            }
            set
            {
                extraBank3Balance = value;
            }
        }

        public double? ExtraBank4Balance
        {
            get
            {
                return extraBank4Balance;
            }
            set
            {
                extraBank4Balance = value;
            }
        }

        public double? ExtraBank5Balance
        {
            get
            {
                return extraBank5Balance;
            }
            set
            {
                extraBank5Balance = value;
            }
        }

        public double? ExtraBank6Balance
        {
            get
            {
                return extraBank6Balance;
            }
            set
            {
                extraBank6Balance = value;
            }
        }

        public double? ExtraBank7Balance
        {
            get
            {
                return extraBank7Balance;
            }
            set
            {
                extraBank7Balance = value;
            }
        }

        public double? ExtraBank8Balance
        {
            get
            {
                return extraBank8Balance;
            }
            set
            {
                extraBank8Balance = value;
            }
        }

        public double? ExtraBank9Balance
        {
            get
            {
                return extraBank9Balance;
            }
            set
            {
                extraBank9Balance = value;
            }
        }

        public double? ExtraBank10Balance
        {
            get
            {
                return extraBank10Balance;
            }
            set
            {
                extraBank10Balance = value;
            }
        }


        /// <summary>
        /// The setter swaps the list reference, so assigning null replaces the empty list made by
        /// the constructor.
        /// </summary>
        public List<EmployeeHours> ScheduledHours
        {
            get
            {
                return scheduledHours;
            }
            set
            {
                scheduledHours = value;
            }
        }

        /// <summary>
        /// ApprovedHours is kept apart from ScheduledHours. Nothing here merges the two lists or
        /// checks that an entry appears in only one of them.
        /// </summary>
        public List<EmployeeHours> ApprovedHours
        {
            get
            {
                return approvedHours;
            }
            set
            {
                approvedHours = value;
            }
        } 
        #endregion

        #region Constructor
        public EmployeePayPeriodBalances()
        {
            // Every balance starts null rather than zero, so a balance that was never set stays
            // distinguishable from a zero balance.
            employeeID = -1;
            vacationBalance = null;
            sickBalance = null;
            floaterBalance = null;
            timeOffInLieuBalance = null;
            extraBank1Balance = null;
            extraBank2Balance = null;
            extraBank3Balance = null;
            extraBank4Balance = null;
            extraBank5Balance = null;
            extraBank6Balance = null;
            extraBank7Balance = null;
            extraBank8Balance = null;
            extraBank9Balance = null;
            extraBank10Balance = null;
            // Both hour lists start empty, not null, so callers can add entries or iterate without
            // a null check.
            scheduledHours = new List<EmployeeHours>();
            approvedHours = new List<EmployeeHours>();
        } 
        #endregion
    }
}
