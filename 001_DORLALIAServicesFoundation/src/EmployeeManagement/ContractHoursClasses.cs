/*
 * Works out how many minutes an employee is contracted for across a reconciliation period and
 * compares that with the minutes logged as worked. EmployeeContract holds the employee's Contract
 * and HoursWorked lists. Its public methods walk the period day by day from
 * ContractPeriod.ReconciliationPeriodStart in consecutive 7-day windows and ask private helpers
 * for each day's contract minutes. Those minutes are prorated when applyMidWeekCalculation is set
 * and a contract starts or ends inside a window. CalculateBalanceForPayrollPeriod stores
 * ContractTotal and ContractBalance, which GetContractBalance reads afterwards, so that call must
 * come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// Per-employee calculator: the Contract and HoursWorked lists are its inputs and ContractTotal
    /// and ContractBalance its outputs. CalculatedContractBalance is a carried-in balance that
    /// CalculateBalanceForPayrollPeriod adds before storing the result.
    /// </summary>
    [TypeScriptInterface]
    public class EmployeeContract
    {
        /// <summary>
        /// Both constructors set the same defaults as these initializers; only the employee ID
        /// differs when one is passed in.
        /// </summary>
        private int employeeID = -1;
        private decimal contractTotal = 0;
        private decimal contractBalance = 0;
        private decimal calculatedContractBalance = 0;
        private decimal workedMinutes = 0;
        private decimal adjustment = 0;
        /// <summary>
        /// Contracts are searched in list order and the first one that applies to a day wins, so
        /// with overlapping contracts the order of this list decides the result.
        /// </summary>
        private List<Contract> contracts = new List<Contract>();
        /// <summary>
        /// Entries are matched to days by exact DateTime equality; if two entries share a date,
        /// only the first is used.
        /// </summary>
        private List<HoursWorked> hoursWorked = new List<HoursWorked>();

        public int EmployeeID { get { return employeeID; } set { employeeID = value; } }
        public decimal ContractTotal { get { return contractTotal; } set { contractTotal = value; } }
        public decimal ContractBalance { get { return contractBalance; } set { contractBalance = value; } }
        public List<Contract> Contracts { get { return contracts; } set { contracts = value; } }
        public List<HoursWorked> HoursWorked { get { return hoursWorked; } set { hoursWorked = value; } }
        public decimal CalculatedContractBalance { get { return calculatedContractBalance; } set { calculatedContractBalance = value; } }
        public decimal WorkedMinutes { get { return workedMinutes; } set { workedMinutes = value; } }
        public decimal Adjustment { get { return adjustment; } set { adjustment = value; } }


        public EmployeeContract()
        {
            employeeID = -1;
            contractTotal = 0;
            contractBalance = 0;
            calculatedContractBalance = 0;
            workedMinutes = 0;
            adjustment = 0;
            contracts = new List<Contract>();
            hoursWorked = new List<HoursWorked>();
        }
        public EmployeeContract(int employeeID)
        {
            this.employeeID = employeeID;
            contractTotal = 0;
            contractBalance = 0;
            calculatedContractBalance = 0;
            workedMinutes = 0;
            adjustment = 0;
            contracts = new List<Contract>();
            hoursWorked = new List<HoursWorked>();
        }

        /// <summary>
        /// Fills ContractMinutes and ContractMinutesPerDay on contractPerDay from the first
        /// contract that covers its date; when none applies, both stay at the constructor's zeros.
        /// weekStartDate and weekEndDate are the 7-day window containing the date, as built by the
        /// callers.
        /// </summary>
        private void GetContractMinutesForDate(ContractPerDay contractPerDay, DateTime weekStartDate, DateTime weekEndDate, ContractPeriod contractPeriod, bool applyMidWeekCalculation)
        {
            foreach (Contract contract in contracts)
            {
                // A contract starting after this date does not apply, and the loop moves on to the
                // next one.
                if (contract.StartDate <= contractPerDay.Date)
                {
                    if (contract.EndDate.HasValue)
                    {
                        // A contract that ended before this date is skipped only if it ended
                        // before the window began; one that ended earlier in the same window is
                        // kept, so the proration below can shorten or zero it. For a date inside
                        // the window, EndDate < date already puts EndDate before weekEndDate, so
                        // the second skip can only trigger for dates outside the window.
                        if (((DateTime)contract.EndDate) < contractPerDay.Date)
                        {
                            if (((DateTime)contract.EndDate) < weekStartDate)
                            {
                                continue;
                            }
                            else
                            {
                                if (((DateTime)contract.EndDate) > weekEndDate)
                                {
                                    continue;
                                }
                            }
                        }
                    }

                    //check if weekStartDate is midway through the week of the start of contract  
                    if (applyMidWeekCalculation)
                    {
                        // Proration applies only when the contract starts after the window's first
                        // day or ends before its last day; otherwise the full-rate assignment at
                        // the bottom runs.
                        if (contract.StartDate > weekStartDate || (contract.EndDate.HasValue && contract.EndDate < weekEndDate))
                        {
                            // Start inside the window: contract.ContractMinutes is divided by 6
                            // and multiplied by the days from the start to the window end.
                            // Example: 2400 minutes, a Monday-to-Sunday window and a Wednesday
                            // start give 400 per day and (Sunday − Wednesday).Days = 4, so
                            // ContractMinutes is 1600 and ContractMinutesPerDay is 400.
                            if (contract.StartDate > weekStartDate)
                            {
                                if (contract.StartDate.DayOfWeek != weekStartDate.DayOfWeek)
                                {
                                    decimal contractMinPerDay = contract.ContractMinutes / 6;

                                    //calculate the days from contract to end of week
                                    int daysForContract = (weekEndDate - contract.StartDate).Days;

                                    // A start later than the window end would give a negative
                                    // count, so it is clamped to 0.
                                    if (daysForContract < 0)
                                    {
                                        daysForContract = 0;
                                    }

                                    // DayOfWeek 0 is Sunday, which gets no contract minutes in a
                                    // prorated window.
                                    if ((int)contractPerDay.Date.DayOfWeek == 0)
                                    {
                                        contractPerDay.ContractMinutes = 0;
                                        contractPerDay.ContractMinutesPerDay = 0;
                                    }
                                    else
                                    {
                                        contractPerDay.ContractMinutes = contractMinPerDay * daysForContract;
                                        contractPerDay.ContractMinutesPerDay = contractMinPerDay;
                                    }

                                    return;
                                }
                            }

                            // End inside the window: days are counted from the window start up to
                            // and including the end date. For example, a Monday start and a
                            // Thursday end give 3 + 1 = 4 days, so 2400 minutes becomes 4 × 400 =
                            // 1600.
                            if (contract.EndDate.HasValue)
                            {
                                if ((DateTime)contract.EndDate < weekEndDate)
                                {
                                    if (((DateTime)contract.EndDate).DayOfWeek != weekEndDate.DayOfWeek)
                                    {
                                        decimal contractMinPerDay = contract.ContractMinutes / 6;

                                        //calculate the days from start of week to contract end
                                        int daysForContract = (((DateTime)contract.EndDate) - weekStartDate).Days + 1;

                                        // Days after the contract end get zero; days up to the end
                                        // get the prorated figures unless they fall on a Sunday.
                                        if (contractPerDay.Date <= ((DateTime)contract.EndDate))
                                        {
                                            if ((int)contractPerDay.Date.DayOfWeek == 0)
                                            {
                                                contractPerDay.ContractMinutes = 0;
                                                contractPerDay.ContractMinutesPerDay = 0;
                                            }
                                            else
                                            {
                                                contractPerDay.ContractMinutes = contractMinPerDay * daysForContract;
                                                contractPerDay.ContractMinutesPerDay = contractMinPerDay;
                                            }
                                        }
                                        else
                                        {
                                            contractPerDay.ContractMinutes = 0;
                                            contractPerDay.ContractMinutesPerDay = 0;
                                        }

                                        return;
                                    }
                                }
                            }

                            // Here the start or end falls on the same weekday as the window edge,
                            // so no proration is done and the full value is spread evenly over
                            // NoOfDaysInContractPeriod.
                            contractPerDay.ContractMinutes = contract.ContractMinutes;
                            contractPerDay.ContractMinutesPerDay = contract.ContractMinutes / contractPeriod.NoOfDaysInContractPeriod;

                            return;
                        }
                    }

                    // Full-rate case: for example, 2400 minutes over a 7-day contract period gives
                    // about 342.857 per day. A zero day count makes the decimal division throw
                    // DivideByZeroException.
                    contractPerDay.ContractMinutes = contract.ContractMinutes;
                    contractPerDay.ContractMinutesPerDay = contract.ContractMinutes / contractPeriod.NoOfDaysInContractPeriod;

                    return;
                }
            }
        }

        /// <summary>
        /// Returns only the per-day contract rate for contractDate from the first applicable
        /// contract, or 0 when none applies. It uses the same start, end and window tests as
        /// GetContractMinutesForDate, but it does not zero Sundays or days after a contract end, so
        /// every day of a prorated window yields ContractMinutes / 6.
        /// </summary>
        private decimal GetContractMinutesForDay(DateTime contractDate, DateTime weekStartDate, DateTime weekEndDate, int noOfDaysInContractPeriod, bool applyMidWeekCalculation)
        {
            foreach (Contract contract in contracts)
            {
                //Check provided contractDate is greater than start date of this contract AND (less than/equal to end date of this contract OR this contract does not have an end date)
                if (contract.StartDate <= contractDate)
                {
                    // Is there not an end date on the contract
                    if (contract.EndDate == null)
                    {

                    }
                    else
                    {
                        // An ended contract is skipped if it ended before the window. An
                        // open-ended contract, or one ending on or after this date, goes straight
                        // on to the rate below.
                        if (((DateTime)contract.EndDate) < contractDate)
                        {
                            //change if end date ended before week started
                            if (((DateTime)contract.EndDate) < weekStartDate)
                            {
                                continue;
                            }
                            else
                            {
                                if (((DateTime)contract.EndDate) > weekEndDate)
                                {
                                    continue;
                                }
                            }
                        }
                    }

                    //weeks not alligned with contracts

                    if (applyMidWeekCalculation)
                    {

                        if (contract.StartDate > weekStartDate || (contract.EndDate.HasValue && ((DateTime)contract.EndDate) < weekEndDate))
                        {

                            // Only the weekday is compared here, not whether the start lies after
                            // weekStartDate. So a contract ending inside the window whose start
                            // weekday differs from the window's first day also gets the
                            // divided-by-6 rate.
                            if (contract.StartDate.DayOfWeek != weekStartDate.DayOfWeek)
                            {
                                return contract.ContractMinutes / 6;
                            }

                            if (contract.EndDate.HasValue)
                            {
                                if (((DateTime)contract.EndDate).DayOfWeek != weekEndDate.DayOfWeek)
                                {

                                    return contract.ContractMinutes / 6;
                                }
                            }
                            // Both edges fall on the window's own weekdays, so the even
                            // full-period rate is used.
                            return contract.ContractMinutes / noOfDaysInContractPeriod;
                        }
                    }

                    return contract.ContractMinutes / noOfDaysInContractPeriod;
                }

            }
            // No contract covers the day, so it adds nothing to the period total.
            return 0;
        }

        /// <summary>
        /// Sums GetContractMinutesForDay over NoOfWeeksInReconciliationPeriod × 7 days from
        /// ReconciliationPeriodStart, restarting the 7-day window every seventh day. The day count
        /// comes from the week count, not from ReconciliationPeriodEnd, so it can differ from the
        /// days the balance methods walk.
        /// </summary>
        private decimal GetContractTotalForFiscalPeriod(short contractTypeID, ContractPeriod contractPeriod, bool applyMidWeekCalculation)
        {
            decimal fiscalPeriodContractTotal = 0;

            DateTime weekStartDate = DateTime.MaxValue;
            DateTime weekEndDate = DateTime.MinValue;

            for (int i = 0; i < contractPeriod.NoOfWeeksInReconciliationPeriod * 7; i++)
            {

                if (i == 0 || (i % 7) == 0)
                {
                    weekStartDate = contractPeriod.ReconciliationPeriodStart.AddDays(i);
                    weekEndDate = weekStartDate.AddDays(6);
                }

                //Get hours for date
                DateTime date = contractPeriod.ReconciliationPeriodStart.AddDays(i);

                fiscalPeriodContractTotal += GetContractMinutesForDay(date, weekStartDate, weekEndDate, contractPeriod.NoOfDaysInContractPeriod, applyMidWeekCalculation);
            }

            // Rounding absorbs decimal remainders: for example, 28 days at 2400 / 7 add up to a
            // hair off 9600 and round to 9600. Math.Round on decimal uses banker's rounding, so an
            // exact .5 goes to the even neighbour.
            return Math.Round(fiscalPeriodContractTotal, 0);
        }

        /// <summary>
        /// Linear search for the first entry whose Date equals the given DateTime exactly, time of
        /// day included; returns null when there is none.
        /// </summary>
        private HoursWorked GetHoursWorkedForDate(DateTime date)
        {
            foreach (HoursWorked hw in hoursWorked)
            {
                //found
                if (hw.Date == date)
                {
                    return hw;
                }
            }

            //If not found return null
            return null;
        }

        /// <summary>
        /// Builds a ContractPerDay for each day from ReconciliationPeriodStart to
        /// ReconciliationPeriodEnd, filling in contract minutes and any logged worked minutes. It
        /// then compares the worked total with the period's contract total and writes ContractTotal
        /// and ContractBalance, which GetContractBalance depends on.
        /// </summary>
        public void CalculateBalanceForPayrollPeriod(short contractTypeID, ContractPeriod contractPeriod, DateTime currentWeekStartDate, DateTime currentWeekEndDate, bool applyMidWeekCalculation)
        {
            // The +1 makes the end date inclusive: a start on the 1st and an end on the 28th gives
            // 28 days. If either date has a time of day, the count is fractional and the loop runs
            // its ceiling number of times; an end before the start gives no days.
            double noOfDaysInFiscalPeriod = (contractPeriod.ReconciliationPeriodEnd - contractPeriod.ReconciliationPeriodStart).TotalDays + 1;


            List<ContractPerDay> contractPerDayList = new List<ContractPerDay>();

            DateTime weekStartDate = DateTime.MaxValue, weekEndDate = DateTime.MinValue;
            ContractPerDay contractPerDay = null;
            for (int i = 0; i < noOfDaysInFiscalPeriod; i++)
            {
                //change week start dates
                if (i == 0 || (i % 7) == 0)
                {
                    weekStartDate = contractPeriod.ReconciliationPeriodStart.AddDays(i);
                    weekEndDate = weekStartDate.AddDays(6);
                }

                contractPerDay = new ContractPerDay(contractPeriod.ReconciliationPeriodStart.AddDays(i));

                //Calculate Contract Hours for this date from start date to end of period
                GetContractMinutesForDate(contractPerDay, weekStartDate, weekEndDate, contractPeriod, applyMidWeekCalculation);

                // Days with no logged HoursWorked keep MinutesWorked at 0.
                HoursWorked hw = GetHoursWorkedForDate(contractPerDay.Date);

                // Get Hours Worked 
                if (hw != null)
                {
                    contractPerDay.MinutesWorked = hw.Minutes;
                    contractPerDay.PremiumMinutesWorked = hw.PremiumMinutes;
                }

                contractPerDayList.Add(contractPerDay);
            }

            //Calculate Contract Total for entire period
            contractTotal = GetContractTotalForFiscalPeriod(contractTypeID, contractPeriod, applyMidWeekCalculation);

            // Get Hours between Fiscal Start and current week start - Required Hours : 
            decimal minutesOverContract = contractPerDayList.Sum(cpd => cpd.MinutesWorked) - contractTotal;

            // Calculate Current Balance
            decimal newBalance = calculatedContractBalance + minutesOverContract;

            // Both branches negate newBalance, so the stored balance is contractTotal − worked
            // minutes − CalculatedContractBalance, which is positive while worked time falls short
            // of contract. Example: a total of 9600, 9000 worked and 0 carried gives −600 here and
            // a stored 600; 9900 worked gives −300.
            if (newBalance <= 0)
            {
                newBalance = Math.Abs(newBalance);
            }
            else
            {
                newBalance = -(newBalance);
            }

            contractBalance = newBalance;
        }

        /// <summary>
        /// Subtracts the passed minutes, not the WorkedMinutes field, from the balance last stored
        /// by CalculateBalanceForPayrollPeriod or set by a caller. For example, a balance of 600
        /// and 120 passed in give 480.
        /// </summary>
        public decimal GetContractBalance(decimal workedMinutes)
        {
            return contractBalance - workedMinutes;
        }

        /// <summary>
        /// Walks the period only to find which 7-day window contains date, then computes that
        /// single day. MinutesWorked is never filled in here, so the result equals the day's
        /// ContractMinutesPerDay. Returns 0 when date is outside the period or matches no day
        /// exactly, time of day included.
        /// </summary>
        public decimal CalculateContractBalanceForDate(DateTime date, short contractTypeID, ContractPeriod contractPeriod, bool applyMidWeekCalculation)
        {
            double noOfDaysInFiscalPeriod = (contractPeriod.ReconciliationPeriodEnd - contractPeriod.ReconciliationPeriodStart).TotalDays + 1;


            List<ContractPerDay> contractPerDayList = new List<ContractPerDay>();
            ContractPerDay contractPerDay = null;

            DateTime weekStartDate = DateTime.MaxValue, weekEndDate = DateTime.MinValue;
            DateTime tempDate;
            for (int i = 0; i < noOfDaysInFiscalPeriod; i++)
            {

                //change week start dates
                if (i == 0 || (i % 7) == 0)
                {
                    weekStartDate = contractPeriod.ReconciliationPeriodStart.AddDays(i);
                    weekEndDate = weekStartDate.AddDays(6);
                }

                tempDate = contractPeriod.ReconciliationPeriodStart.AddDays(i);

                if (date == tempDate)
                {
                    contractPerDay = new ContractPerDay(contractPeriod.ReconciliationPeriodStart.AddDays(i));

                    //Calculate Contract Hours for this date from start date to end of period
                    GetContractMinutesForDate(contractPerDay, weekStartDate, weekEndDate, contractPeriod, applyMidWeekCalculation);

                    return contractPerDay.ContractBalanceForDate;
                }
            }

            return 0;
        }

        /// <summary>
        /// Builds the same day list as CalculateBalanceForPayrollPeriod, with windows anchored at
        /// ReconciliationPeriodStart rather than at the weekStartDate argument. It then returns the
        /// rounded sum of ContractMinutesPerDay for days within weekStartDate to weekEndDate
        /// inclusive. No fields are changed.
        /// </summary>
        public decimal CalculateContractBalanceForWeek(DateTime weekStartDate, DateTime weekEndDate, short contractTypeID, ContractPeriod contractPeriod, bool applyMidWeekCalculation)
        {
            double noOfDaysInFiscalPeriod = (contractPeriod.ReconciliationPeriodEnd - contractPeriod.ReconciliationPeriodStart).TotalDays + 1;


            List<ContractPerDay> contractPerDayList = new List<ContractPerDay>();
            ContractPerDay contractPerDay = null;

            DateTime currentWeekStartDate = DateTime.MaxValue, currentWeekEndDate = DateTime.MinValue;
            for (int i = 0; i < noOfDaysInFiscalPeriod; i++)
            {
                //change week start dates
                if (i == 0 || (i % 7) == 0)
                {
                    currentWeekStartDate = contractPeriod.ReconciliationPeriodStart.AddDays(i);
                    currentWeekEndDate = currentWeekStartDate.AddDays(6);
                }

                contractPerDay = new ContractPerDay(contractPeriod.ReconciliationPeriodStart.AddDays(i));

                //Calculate Contract Hours for this date from start date to end of period
                GetContractMinutesForDate(contractPerDay, currentWeekStartDate, currentWeekEndDate, contractPeriod, applyMidWeekCalculation);

                HoursWorked hw = GetHoursWorkedForDate(contractPerDay.Date);

                // Get Hours Worked 
                if (hw != null)
                {
                    contractPerDay.MinutesWorked = hw.Minutes;
                    contractPerDay.PremiumMinutesWorked = hw.PremiumMinutes;
                }

                contractPerDayList.Add(contractPerDay);
            }

            decimal weekContractMinutes = 0;

            // Only days inside the passed range count; for example, a Monday-to-Sunday range at
            // the full 2400 / 7 rate sums to 2400.
            foreach (ContractPerDay cpd in contractPerDayList)
            {
                //need contract minutes per day for current week
                if (cpd.Date >= weekStartDate && cpd.Date <= weekEndDate)
                {
                    weekContractMinutes += cpd.ContractMinutesPerDay;
                }
            }

            return Math.Round(weekContractMinutes, 0);
        }
    }

    /// <summary>
    /// One contract span: it applies from StartDate on and, when EndDate is set, until that date; a
    /// null EndDate means it has no end.
    /// </summary>
    [TypeScriptInterface]
    public class Contract
    {
        private DateTime startDate;
        private Nullable<DateTime> endDate;
        private decimal contractMinutes;
        private Nullable<decimal> allowanceHours;

        public DateTime StartDate { get { return startDate; } set { startDate = value; } }
        public Nullable<DateTime> EndDate { get { return endDate; } set { endDate = value; } }
        public decimal ContractMinutes { get { return contractMinutes; } set { contractMinutes = value; } }
        public Nullable<decimal> AllowanceHours { get { return allowanceHours; } set { allowanceHours = value; } }

        public Contract()
        {
            // A start of DateTime.MinValue makes a default contract apply to every date until
            // StartDate is set.
            startDate = DateTime.MinValue;
            endDate = null;
            contractMinutes = 0;
            allowanceHours = null;


        }
        public Contract(DateTime startDate, Nullable<DateTime> endDate, decimal contractMinutes, Nullable<decimal> allowanceHours)
        {
            this.startDate = startDate;
            this.endDate = endDate;
            this.contractMinutes = contractMinutes;
            this.allowanceHours = allowanceHours;
        }

    }

    /// <summary>
    /// Matched to period days by exact Date equality, so its time of day must match that of
    /// ReconciliationPeriodStart.
    /// </summary>
    [TypeScriptInterface]
    public class HoursWorked
    {
        private DateTime date;
        private decimal minutes;
        private decimal premiumMinutes;

        public DateTime Date { get { return date; } set { date = value; } }
        public decimal Minutes { get { return minutes; } set { minutes = value; } }
        public decimal PremiumMinutes { get { return premiumMinutes; } set { premiumMinutes = value; } }


        public HoursWorked()
        {
            date = DateTime.MinValue;
            minutes = 0;
            premiumMinutes = 0;
        }
        public HoursWorked(DateTime date, decimal minutes, decimal premiumMinutes)
        {
            this.date = date;
            this.minutes = minutes;
            this.premiumMinutes = premiumMinutes;
        }
    }

    /// <summary>
    /// Per-day record filled by the calculators: ContractMinutes holds the full or prorated figure,
    /// ContractMinutesPerDay the daily rate, and the worked fields come from HoursWorked.
    /// </summary>
    [TypeScriptInterface]
    public class ContractPerDay
    {
        private DateTime date;
        private decimal contractMinutes;
        private decimal contractMinutesPerDay;
        private decimal minutesWorked;
        private decimal premiumMinutesWorked;

        public DateTime Date { get { return date; } set { date = value; } }
        public decimal ContractMinutes { get { return contractMinutes; } set { contractMinutes = value; } }
        public decimal ContractMinutesPerDay { get { return contractMinutesPerDay; } set { contractMinutesPerDay = value; } }
        public decimal MinutesWorked { get { return minutesWorked; } set { minutesWorked = value; } }
        public decimal PremiumMinutesWorked { get { return premiumMinutesWorked; } set { premiumMinutesWorked = value; } }
        /// <summary>
        /// Daily rate minus worked minutes, positive when less was worked than the day's share; for
        /// example, 400 − 300 = 100.
        /// </summary>
        public decimal ContractBalanceForDate { get { return contractMinutesPerDay - minutesWorked; } }

        public ContractPerDay(DateTime date)
        {
            this.date = date;
            contractMinutes = 0;
            contractMinutesPerDay = 0;
            minutesWorked = 0;
            premiumMinutesWorked = 0;
        }
    }

    /// <summary>
    /// Holds a date, two flags and two int-keyed decimal dictionaries. The constructor creates both
    /// dictionaries empty, so they are non-null until a caller assigns null.
    /// </summary>
    public class EmployeeContractBalance
    {
        private DateTime date;
        private Boolean isLastPeriod = false;
        private Boolean isAnnualReconciliation = false;
        private Dictionary<int, decimal> contractBalances;
        private Dictionary<int, decimal> contractAdjustments;

        public DateTime Date { get { return date; } set { date = value; } }
        public Boolean IsLastPeriod { get { return isLastPeriod; } set { isLastPeriod = value; } }
        public Boolean IsAnnualReconciliation { get { return isAnnualReconciliation; } set { isAnnualReconciliation = value; } }
        public Dictionary<int, decimal> ContractBalances { get { return contractBalances; } set { contractBalances = value; } }
        public Dictionary<int, decimal> ContractAdjustments { get { return contractAdjustments; } set { contractAdjustments = value; } }

        public EmployeeContractBalance()
        {
            this.date = DateTime.MinValue;
            this.isLastPeriod = false;
            this.isAnnualReconciliation = false;
            contractBalances = new Dictionary<int, decimal>();
            contractAdjustments = new Dictionary<int, decimal>();
        }
    }

}
