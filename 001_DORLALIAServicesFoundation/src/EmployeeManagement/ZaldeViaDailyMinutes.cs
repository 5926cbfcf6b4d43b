/*
 * Holds the plain data records that the payroll minute calculation passes around.
 * ZaldeViaWeeklyMinutes fills one ZaldeViaDailyMinutes per date and reads ZaldeViaShiftInfo per
 * date. Beside those are smaller records for punches, worked minutes, vacation banks, overtime
 * results, job titles, store payroll groupings and export items. Apart from
 * ZaldeViaDailyMinutes.AddMinutes and ClockPunch.GetPunchState, every type only stores values
 * through get/set properties over private fields, with constructors that set starting defaults.
 * Several of those defaults are -1 or DateTime.MinValue rather than 0, so a check for an unset
 * record must compare against those values.
 */
using DORLALIA.Services.Foundation.Base.Estate;
using DORLALIA.Services.Foundation.Common;
using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// One date's breakdown inside a ZaldeViaWeeklyMinutes entry. Minute fields are doubles, while
    /// meal allowance, open duty and close duty fields are whole shift counts held as short.
    /// </summary>
    public class ZaldeViaDailyMinutes
    {
        /// <summary>
        /// Each field keeps the value passed by the most recent AddMinutes call, not a running sum
        /// across calls.
        /// </summary>
        private double baseMinutes;
        private double holidayMinutes;
        private double otMinutes;
        private double ot2Minutes;
        private double weekdayAllowanceMinutes;
        private double saturdayAllowanceMinutes;
        private double sundayAllowanceMinutes;
        /// <summary>
        /// The three shift counts are copied from the ZaldeViaShiftInfo entry for the date; they
        /// stay 0 when AddToWeeklyMinutes finds no entry for that date.
        /// </summary>
        private short mealAllowanceShifts;
        private short openDutyShifts;
        private short closeDutyShifts;
        private double sickMinutes;
        private double annualLeaveMinutes;
        private double timeInLieuAccruedMinutes;
        private double timeInLieuTakenMinutes;
        private double compassionateLeaveMinutes;
        private double parentalLeaveMinutes;
        private double longServiceLeaveMinutes;
        private double juryDutyMinutes;
        private double leaveWithoutPayMinutes;
        private double meetingMinutes;
        private double compensationLeaveMinutes;
        private double otherLeaveMinutes;

        public double BaseMinutes { get => baseMinutes; set => baseMinutes = value; }
        public double HolidayMinutes { get => holidayMinutes; set => holidayMinutes = value; }
        public double OTMinutes { get => otMinutes; set => otMinutes = value; }
        public double OT2Minutes { get => ot2Minutes; set => ot2Minutes = value; }
        public double WeekdayAllowanceMinutes { get => weekdayAllowanceMinutes; set => weekdayAllowanceMinutes = value; }
        public double SaturdayAllowanceMinutes { get => saturdayAllowanceMinutes; set => saturdayAllowanceMinutes = value; }
        public double SundayAllowanceMinutes { get => sundayAllowanceMinutes; set => sundayAllowanceMinutes = value; }
        public short MealAllowanceShifts { get => mealAllowanceShifts; set => mealAllowanceShifts = value; }
        public short OpenDutyShifts { get => openDutyShifts; set => openDutyShifts = value; }
        public short CloseDutyShifts { get => closeDutyShifts; set => closeDutyShifts = value; }
        public double SickMinutes { get => sickMinutes; set => sickMinutes = value; }
        public double AnnualLeaveMinutes { get => annualLeaveMinutes; set => annualLeaveMinutes = value; }
        public double TimeInLieuAccruedMinutes { get => timeInLieuAccruedMinutes; set => timeInLieuAccruedMinutes = value; }
        public double TimeInLieuTakenMinutes { get => timeInLieuTakenMinutes; set => timeInLieuTakenMinutes = value; }
        public double CompassionateLeaveMinutes { get => compassionateLeaveMinutes; set => compassionateLeaveMinutes = value; }
        public double ParentalLeaveMinutes { get => parentalLeaveMinutes; set => parentalLeaveMinutes = value; }
        public double LongServiceLeaveMinutes { get => longServiceLeaveMinutes; set => longServiceLeaveMinutes = value; }
        public double JuryDutyMinutes { get => juryDutyMinutes; set => juryDutyMinutes = value; }
        public double LeaveWithoutPayMinutes { get => leaveWithoutPayMinutes; set => leaveWithoutPayMinutes = value; }
        public double MeetingMinutes { get => meetingMinutes; set => meetingMinutes = value; }
        public double CompensationLeaveMinutes { get => compensationLeaveMinutes; set => compensationLeaveMinutes = value; }
        public double OtherLeaveMinutes { get => otherLeaveMinutes; set => otherLeaveMinutes = value; }

        /// <summary>
        /// Setting each field explicitly matches the C# default of zero, so dropping a line here
        /// changes nothing; a new field should keep the same zero start.
        /// </summary>
        public ZaldeViaDailyMinutes()
        {
            baseMinutes = 0;
            holidayMinutes = 0;
            otMinutes = 0;
            ot2Minutes = 0;
            weekdayAllowanceMinutes = 0;
            saturdayAllowanceMinutes = 0;
            sundayAllowanceMinutes = 0;
            mealAllowanceShifts = 0;
            openDutyShifts = 0;
            closeDutyShifts = 0;
            sickMinutes = 0;
            annualLeaveMinutes = 0;
            timeInLieuAccruedMinutes = 0;
            timeInLieuTakenMinutes = 0;
            compassionateLeaveMinutes = 0;
            parentalLeaveMinutes = 0;
            longServiceLeaveMinutes = 0;
            juryDutyMinutes = 0;
            leaveWithoutPayMinutes = 0;
            meetingMinutes = 0;
            compensationLeaveMinutes = 0;
            otherLeaveMinutes = 0;
        }

        /// <summary>
        /// Assigns all twenty-two values at once, replacing whatever the record held; it does not
        /// sum. A second AddToWeeklyMinutes call for the same date therefore leaves only the second
        /// call's figures here, while the weekly totals keep both. Most parameters share the double
        /// type, so the argument order must match the field order exactly; a swap compiles
        /// silently.
        /// </summary>
        internal void AddMinutes(double baseMinutes, double holidayMinutes, double otMinutes, double ot2Minutes, double weekdayAllowanceMinutes, double saturdayAllowanceMinutes, double sundayAllowanceMinutes,
                                 short mealAllowanceShifts, short openDutyShifts, short closeDutyShifts,
            double sickMinutes, double annualLeaveMinutes, double timeInLieuAccruedMinutes, double timeInLieuTakenMinutes, double compassionateLeaveMinutes, double parentalLeaveMinutes, double longServiceLeaveMinutes, 
            double juryDutyMinutes, double leaveWithoutPayMinutes, double meetingMinutes, double compensationLeaveMinutes, double otherLeaveMinutes)
        {
            this.baseMinutes = baseMinutes;
            this.holidayMinutes = holidayMinutes;
            this.otMinutes = otMinutes;
            this.ot2Minutes = ot2Minutes;
            this.weekdayAllowanceMinutes = weekdayAllowanceMinutes;
            this.saturdayAllowanceMinutes = saturdayAllowanceMinutes;
            this.sundayAllowanceMinutes = sundayAllowanceMinutes;
            this.mealAllowanceShifts = mealAllowanceShifts;
            this.openDutyShifts = openDutyShifts;
            this.closeDutyShifts = closeDutyShifts;
            this.sickMinutes = sickMinutes;
            this.annualLeaveMinutes = annualLeaveMinutes;
            this.timeInLieuAccruedMinutes = timeInLieuAccruedMinutes;
            this.timeInLieuTakenMinutes = timeInLieuTakenMinutes;
            this.compassionateLeaveMinutes = compassionateLeaveMinutes;
            this.parentalLeaveMinutes = parentalLeaveMinutes;
            this.longServiceLeaveMinutes = longServiceLeaveMinutes;
            this.juryDutyMinutes = juryDutyMinutes;
            this.leaveWithoutPayMinutes = leaveWithoutPayMinutes;
            this.meetingMinutes = meetingMinutes;
            this.compensationLeaveMinutes = compensationLeaveMinutes;
            this.otherLeaveMinutes = otherLeaveMinutes;
        }
    }

    /// <summary>
    /// Per-date counts of meal allowance, open duty and close duty shifts. AddToWeeklyMinutes looks
    /// one up by date in its shiftInfo dictionary and copies the three counts into the daily
    /// record.
    /// </summary>
    public class ZaldeViaShiftInfo
    {
        private short mealAllowanceShift;
        private short openDutyShift;
        private short closeDutyShift;

        public short MealAllowanceShift { get => mealAllowanceShift; set => mealAllowanceShift = value; }
        public short OpenDutyShift { get => openDutyShift; set => openDutyShift = value; }
        public short CloseDutyShift { get => closeDutyShift; set => closeDutyShift = value; }

        /// <summary>
        /// All counts start at 0, the same value AddToWeeklyMinutes uses when no entry exists for a
        /// date.
        /// </summary>
        public ZaldeViaShiftInfo()
        {
            mealAllowanceShift = 0;
            openDutyShift = 0;
            closeDutyShift = 0;
        }
    }

    /// <summary>
    /// Pairs an employee ID with two vacation minute figures, one labelled original and one
    /// current; nothing in this class derives one from the other.
    /// </summary>
    public class ExtendedEmployeeBank
    {
        private int employeeID;
        private double originalVacationMinutes;
        private double vacationMinutes;

        public int EmployeeID { get => employeeID; set => employeeID = value; }
        public double OriginalVacationMinutes { get => originalVacationMinutes; set => originalVacationMinutes = value; }
        public double VacationMinutes { get => vacationMinutes; set => vacationMinutes = value; }

        public ExtendedEmployeeBank()
        {
            employeeID = 0;
            originalVacationMinutes = 0;
            vacationMinutes = 0;
        }
    }

    /// <summary>
    /// Pairs a single minute value with a flag marking it non-productive. There is no parameterless
    /// constructor, so both values must be supplied when an instance is created.
    /// </summary>
    public class WorkedMinutes
    {
        private int minute;
        private bool isNonProductive;

        public int Minute { get => minute; set => minute = value; }
        public bool IsNonProductive { get => isNonProductive; set => isNonProductive = value; }

        public WorkedMinutes(int minute, bool isNonProductive)
        {
            this.minute = minute;
            this.isNonProductive = isNonProductive;
        }
    }

    public class ClockPunch
    {
        private int minute;
        private PunchTypes type;

        public int Minute { get => minute; set => minute = value; }
        public PunchTypes Type { get => type; set => type = value; }

        /// <summary>
        /// The parameterless form yields minute -1 and PunchTypes.None, marking a punch that has
        /// not been set.
        /// </summary>
        public ClockPunch()
        {
            minute = -1;
            type = PunchTypes.None;
        }

        /// <summary>
        /// Stores the minute and type as given, with no range check.
        /// </summary>
        public ClockPunch(int minute, PunchTypes type)
        {
            this.minute = minute;
            this.type = type;
        }

        /// <summary>
        /// Returns "E" only for In and BreakIn punches. Every other type, including None from the
        /// parameterless constructor, yields "U", so a new punch type falls into the second result
        /// unless it is added to the condition.
        /// </summary>
        public string GetPunchState()
        {
            if ((type == PunchTypes.In) || (type == PunchTypes.BreakIn))
            {
                return "E";
            }

            return "U";
        }
    }

    /// <summary>
    /// Holds one store, employee and date with a daily overtime amount and a rest period overtime
    /// amount, both doubles.
    /// </summary>
    public class RestPeriodOTAnd24HourOT
    {
        private int storeID;
        private int employeeID;
        private DateTime date;
        private double dailyOT;
        private double restPeriodOT;

        public int StoreID { get => storeID; set => storeID = value; }
        public int EmployeeID { get => employeeID; set => employeeID = value; }
        public DateTime Date { get => date; set => date = value; }
        public double DailyOT { get => dailyOT; set => dailyOT = value; }
        public double RestPeriodOT { get => restPeriodOT; set => restPeriodOT = value; }

        /// <summary>
        /// Store and employee IDs of -1 and DateTime.MinValue mark a record not yet filled; both
        /// overtime amounts start at 0.
        /// </summary>
        public RestPeriodOTAnd24HourOT()
        {
            storeID = -1;
            employeeID = -1;
            date = DateTime.MinValue;
            dailyOT = 0;
            restPeriodOT = 0;
        }

        public RestPeriodOTAnd24HourOT(int storeID, int employeeID, DateTime date, double dailyOT, double restPeriodOT)
        {
            this.storeID = storeID;
            this.employeeID = employeeID;
            this.date = date;
            this.dailyOT = dailyOT;
            this.restPeriodOT = restPeriodOT;
        }
    }

    /// <summary>
    /// The T4TS attribute marks this class for TypeScript interface generation, so renaming or
    /// retyping a property also changes the generated shape.
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class JobTitle
    {
        private int jobTitleID;
        private string name;
        private string description;
        private byte securityLevel;

        public int JobTitleID { get => jobTitleID; set => jobTitleID = value; }
        public string Name { get => name; set => name = value; }
        public string Description { get => description; set => description = value; }
        public byte SecurityLevel { get => securityLevel; set => securityLevel = value; }

        /// <summary>
        /// Name and description start null, so readers must handle null; security level starts at 1
        /// rather than 0.
        /// </summary>
        public JobTitle()
        {
            jobTitleID = 0;
            name = null;
            description = null;
            securityLevel = 1;
        }

        /// <summary>
        /// Copies all four values without checks; a null name or description is accepted.
        /// </summary>
        public JobTitle(int jobTitleID, string name, string description, byte securityLevel)
        {
            this.jobTitleID = jobTitleID;
            this.name = name;
            this.description = description;
            this.securityLevel = securityLevel;
        }
    }

    /// <summary>
    /// Groups payroll data for one store and zone: a stat week flag, the employee list,
    /// EmployeePayrollMinutes entries and lists of borrowed IDs, with both dictionaries keyed by
    /// int.
    /// </summary>
    public class StorePayrollMinutes
    {
        private int storeID;
        private int zoneID;
        private bool isStatWeek;
        private List<PayrollEmployee> employees;

        private Dictionary<int, EmployeePayrollMinutes> employeePayrollMinutes;
        private Dictionary<int, List<int>> borrowedEmployees;

        public int StoreID { get => storeID; set => storeID = value; }
        public int ZoneID { get => zoneID; set => zoneID = value; }
        public bool IsStatWeek { get => isStatWeek; set => isStatWeek = value; }
        public Dictionary<int, EmployeePayrollMinutes> EmployeePayrollMinutes { get => employeePayrollMinutes; set => employeePayrollMinutes = value; }
        public List<PayrollEmployee> Employees { get => employees; set => employees = value; }
        public Dictionary<int, List<int>> BorrowedEmployees { get => borrowedEmployees; set => borrowedEmployees = value; }

        /// <summary>
        /// Creates all three collections empty so callers can add to them at once; the public
        /// setters can still replace them after construction, including with null.
        /// </summary>
        public StorePayrollMinutes(int storeID, int zoneID)
        {
            this.storeID = storeID;
            this.zoneID = zoneID;
            isStatWeek = false;
            employeePayrollMinutes = new Dictionary<int, EmployeePayrollMinutes>();
            employees = new List<PayrollEmployee>();
            borrowedEmployees = new Dictionary<int, List<int>>();
        }
    }

    /// <summary>
    /// One export row for an employee on a date, covering a start and end slot with an activity ID
    /// and a type byte.
    /// </summary>
    public class TAExportItem
    {
        private int employeeID;
        private DateTime date;
        private short startSlot;
        private short endSlot;
        private int activityID;
        private byte type;

        public int EmployeeID { get => employeeID; set => employeeID = value; }
        public DateTime Date { get => date; set => date = value; }
        public short StartSlot { get => startSlot; set => startSlot = value; }
        public short EndSlot { get => endSlot; set => endSlot = value; }
        public byte Type { get => type; set => type = value; }
        public int ActivityID { get => activityID; set => activityID = value; }

        /// <summary>
        /// Employee and activity IDs of -1 and DateTime.MinValue mark an unfilled row; slots and
        /// type start at 0.
        /// </summary>
        public TAExportItem()
        {
            employeeID = -1;
            date = DateTime.MinValue;
            startSlot = 0;
            endSlot = 0;
            type = 0;
            activityID = -1;
        }
    }
}
