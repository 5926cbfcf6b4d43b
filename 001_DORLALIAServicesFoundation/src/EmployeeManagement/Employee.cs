/*
 * Keeps per-employee leave figures and the extra employee data used by scheduling.
 * EmployeeBalances identifies one employee and maps dates to an EmployeeBalance holding a contract
 * balance and a vacation balance. Each AddEmployeeBalance overload inserts or overwrites one
 * entry, and the undated one files its figures under DateTime.MinValue in that same map. Employee
 * extends PayrollEmployee with nullable pay factors and shift limits, where null stands for a
 * value the employee does not set.
 */
using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// 各従業員の契約残、有休残の保持クラス
    /// </summary>
    public class EmployeeBalances
    {
        /// <summary>
        /// The default constructor sets this to -1 until an ID is assigned.
        /// </summary>
        private int employeeID;
        private string storeCode;
        private string employeeNumber;
        private string employeeName;
        /// <summary>
        /// Both constructors create this empty so the add methods can use it at once; if a caller
        /// replaces it with null through the property, both add overloads throw because they use it
        /// without a check.
        /// </summary>
        private Dictionary<DateTime, EmployeeBalance> employeeBalanceByDate;

        public int EmployeeID
        {
            get { return employeeID; }
            set { employeeID = value; }
        }

        public string StoreCode
        {
            get { return storeCode; }
            set { storeCode = value; }
        }

        public string EmployeeNumber
        {
            get { return employeeNumber; }
            set { employeeNumber = value; }
        }

        public string EmployeeName
        {
            get { return employeeName; }
            set { employeeName = value; }
        }

        /// <summary>
        /// Key:対象日付
        /// Value:契約残と有給残
        /// </summary>
        public Dictionary<DateTime, EmployeeBalance> EmployeeBalanceByDate
        {
            get { return employeeBalanceByDate; }
            set { employeeBalanceByDate = value; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public EmployeeBalances() {
            employeeID = -1;
            storeCode = null;
            employeeNumber = null;
            employeeName = null;
            employeeBalanceByDate = new Dictionary<DateTime, EmployeeBalance>();
        }

        /// <summary>
        /// 従業員情報設定コンストラクタ
        /// </summary>
        /// <param name="employeeID"></param>
        /// <param name="storeCode"></param>
        /// <param name="employeeNumber"></param>
        /// <param name="employeeName"></param>
        public EmployeeBalances(int employeeID
                , string storeCode
                , string employeeNumber
                , string employeeName) {
            this.employeeID = employeeID;
            this.storeCode = storeCode;
            this.employeeNumber = employeeNumber;
            this.employeeName = employeeName;
            employeeBalanceByDate = new Dictionary<DateTime, EmployeeBalance>();
        }

        /// <summary>
        /// 日付なし
        /// 日付を「DateTime.MinValue」として登録する
        /// </summary>
        /// <param name="contractBalance"></param>
        /// <param name="vacationBalance"></param>
        public void AddEmployeeBalance(double contractBalance, double vacationBalance)
        {
            // Undated figures share the dictionary with dated ones, so a dated call that passes
            // DateTime.MinValue writes to this same entry.
            DateTime dateTime = DateTime.MinValue;
            // Creating the entry only when absent turns repeated calls into an overwrite: calling
            // with (10, 3) and then (8, 2) leaves one entry holding 8 and 2.
            if (!employeeBalanceByDate.ContainsKey(dateTime))
            {
                employeeBalanceByDate.Add(dateTime, new EmployeeBalance());
            }
            employeeBalanceByDate[dateTime].ContractBalance = contractBalance;
            employeeBalanceByDate[dateTime].VacationBalance = vacationBalance;
        }

        /// <summary>
        /// 契約残と有休残を従業員情報に格納する(日付指定)
        /// </summary>
        /// <param name="date"></param>
        /// <param name="contractBalance"></param>
        /// <param name="vacationBalance"></param>
        public void AddEmployeeBalance(DateTime date, double contractBalance, double vacationBalance)
        {
            // The key is the whole DateTime, time included, since DateTime equality compares
            // ticks; midnight and 09:00 on the same day give two separate entries, so one entry
            // per day requires passing only the Date part.
            if (!employeeBalanceByDate.ContainsKey(date))
            {
                employeeBalanceByDate.Add(date, new EmployeeBalance());
            }
            // Both figures are written together, so an existing entry cannot have one balance
            // updated while the other is kept.
            employeeBalanceByDate[date].ContractBalance = contractBalance;
            employeeBalanceByDate[date].VacationBalance = vacationBalance;
        }
    }

    /// <summary>
    /// 対象日付ごとの契約残、有休残の保持クラス
    /// </summary>
    public class EmployeeBalance
    {
        /// <summary>
        /// Both start at 0 through the default constructor, which is how AddEmployeeBalance creates
        /// a new entry before setting its values.
        /// </summary>
        private double contractBalance;
        private double vacationBalance;

        /// <summary>
        /// 契約残
        /// </summary>
        public double ContractBalance
        {
            get { return contractBalance; }
            set { contractBalance = value; }
        }

        /// <summary>
        /// 有休残
        /// </summary>
        public double VacationBalance
        {
            get { return vacationBalance; }
            set { vacationBalance = value; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public EmployeeBalance()
        {
            contractBalance = 0;
            vacationBalance = 0;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="contractBalance"></param>
        /// <param name="vacationBalance"></param>
        public EmployeeBalance(double contractBalance, double vacationBalance)
        {
            this.contractBalance = contractBalance;
            this.vacationBalance = vacationBalance;
        }
    }

    /// <summary>
    /// An employee as scheduling, T&amp;A and shift exchange see one: the payroll record, plus the pay
    /// factors, meal waiver and shift limits that the payroll record does not hold.
    /// </summary>
    public class Employee : PayrollEmployee
    {
        /// <summary>
        /// Employee declares no constructor, so these nullable fields are null on a new instance
        /// until a caller sets them.
        /// </summary>
        private double? overtimeRate;
        private double? hoursInDay;
        private double? daysInWeek;
        private double? daysInYear;
        private bool? mealWaiver;
        private double? maxShiftLength;
        /// <summary>
        /// A byte caps the value at 255; assigning an int needs an explicit cast, which in the
        /// default unchecked context wraps, so (byte)300 gives 44.
        /// </summary>
        private byte? maxShiftPerWeek;

        public double? OvertimeRate
        {
            get { return overtimeRate; }
            set { overtimeRate = value; }
        }

        public double? HoursInDay
        {
            get { return hoursInDay; }
            set { hoursInDay = value; }
        }

        public double? DaysInWeek
        {
            get { return daysInWeek; }
            set { daysInWeek = value; }
        }

        public double? DaysInYear
        {
            get { return daysInYear; }
            set { daysInYear = value; }
        }

        /// <summary>
        /// Null means the employee takes the zone's meal rules.
        /// </summary>
        public bool? MealWaiver
        {
            get { return mealWaiver; }
            set { mealWaiver = value; }
        }

        /// <summary>
        /// In hours; null means no limit of the employee's own.
        /// </summary>
        public double? MaxShiftLength
        {
            get { return maxShiftLength; }
            set { maxShiftLength = value; }
        }

        /// <summary>
        /// Null means the zone's MaxShiftsPerWeek applies.
        /// </summary>
        public byte? MaxShiftPerWeek
        {
            get { return maxShiftPerWeek; }
            set { maxShiftPerWeek = value; }
        }
    }
}
