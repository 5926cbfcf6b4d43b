/*
 * Plain data holders for scheduling and attendance data, with T4TS attributes marking which types
 * and members go into generated TypeScript interfaces. TAItem joins reconciliation fields (times,
 * date, type, employee) with schedule-side fields (scheduled times, clock IDs, worker, decision
 * and reasons). Its constructor fills everything with sentinel defaults, and
 * CalculateScheduledPaid derives ScheduledPaid from activity lists the caller passes in.
 * ScheduleSimple holds seven per-day lists of EmployeeActivitySimple records, and CoverageInfo
 * carries staffing counts, sales figures, per-store slot info and a loose key/value bag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Security.Cryptography;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// Generated as a TypeScript interface; members tagged TypeScriptMember(Ignore = true) stay
    /// server-side and are left out of that interface.
    /// </summary>
    [TypeScriptInterface]
    public class TAItem
    {
        #region Members
        // Members by EmployeeScheduleApp

        public long TAReconciliationID { get { return this.tAReconciliationID; } set { this.tAReconciliationID = value; } }
        /// <summary>
        /// Start and End are nullable minute-style values held as short, so a missing clock time is
        /// null rather than zero.
        /// </summary>
        public short? Start { get { return this.start; } set { this.start = value; } }
        public short? End { get { return this.end; } set { this.end = value; } }
        public DateTime Date { get { return this.date; } set { this.date = value; } }
        /// <summary>
        /// The constructor sets Type to 255, so 255 means a type was never assigned.
        /// </summary>
        public byte Type { get { return this.type; } set { this.type = value; } }
        public int EmployeeID { get { return this.employeeID; } set { this.employeeID = value; } }

        // Members reserved for internal use

        private long tAReconciliationID;
        private short? start;
        private short? end;
        private DateTime date;
        private byte type;


        //In db the TA Item is decomposed in TA Worker and TA Reconciliation, so there is the need on knowing how to combine them
        private int employeeID;

        #endregion Members

        #region Attributes for schedule System
        public byte ChangeType { get { return this.changeType; } set { this.changeType = value; } }
        public byte? Num { get { return this.num; } set { this.num = value; } }
        public byte? BreakNum { get { return this.breakNum; } set { this.breakNum = value; } }
        public short? ScheduledStart { get { return this.scheduledStart; } set { this.scheduledStart = value; } }
        public short? ScheduledEnd { get { return this.scheduledEnd; } set { this.scheduledEnd = value; } }
        public short? ScheduledPaid { get { return this.scheduledPaid; } set { this.scheduledPaid = value; } }
        public long? StartClockID { get { return this.startClockID; } set { this.startClockID = value; } }
        public long? EndClockID { get { return this.endClockID; } set { this.endClockID = value; } }
        public List<long> AdditionalClockIDs { get { return this.additionalClockIDs; } set { this.additionalClockIDs = value; } }

        /// <summary>
        /// Starts of the shifts that have been merged together
        /// This use used to avoid showing the employeee activity bars on the schedule
        /// </summary>
        [TypeScriptMember(Ignore = true)]
        public List<short> MergedShiftsStarts { get { return this.mergedShiftsStarts; } set { this.mergedShiftsStarts = value; } }

        /// <summary>
        /// If not null, contains the information about how to re-consile the shift at server level
        /// </summary>
        [TypeScriptMember(Ignore = true)]
        public List<EmployeeActivity> ReallocatedShift { get { return this.reallocatedShift; } set { this.reallocatedShift = value; } }


        /// <summary>
        /// Reads the worker ID against the -1 sentinel; a fresh TAItem reports false until
        /// TAWorkerID is given a real value.
        /// </summary>
        [TypeScriptMember(Ignore = true)]
        public bool IsWorker => this.tAWorkerID != -1;

        /// <summary>
        /// From the app side, the info about the worker (which employee accepted the shift) is contained in the Employee Activity, it can be
        /// a single employee activity for the full shift or multiple employee activities in case of additional employees
        /// </summary>
        [TypeScriptMember(Ignore = true)]
        public long TAWorkerID { get { return this.tAWorkerID; } set { this.tAWorkerID = value; } }


        /// <summary>
        /// Defaults to an empty string rather than null, so callers can read it without a null
        /// check.
        /// </summary>
        public string AcceptedBy { get { return this.acceptedBy; } set { this.acceptedBy = value; } }

        public bool BankDrop { get { return this.bankDrop; } set { this.bankDrop = value; } }
        public byte MealPenaltyValue { get { return this.mealPenaltyValue; } set { this.mealPenaltyValue = value; } }


        // Members reserved for internal use
        private byte changeType;
        private byte? num;
        private byte? breakNum;
        private short? scheduledStart;
        private short? scheduledEnd;
        private short? scheduledPaid;
        private long? startClockID;
        private long? endClockID;
        private List<long> additionalClockIDs;
        private List<short> mergedShiftsStarts;
        private List<EmployeeActivity> reallocatedShift;

        private long tAWorkerID;
        private string acceptedBy;
        private bool bankDrop;
        private byte mealPenaltyValue;
        #endregion Attributes for schedule System

        #region Shifts Permissions
        public TAEmployeeDecision EmployeeDecision { get { return this.employeeDecision; } set { this.employeeDecision = value; } }
        private TAEmployeeDecision employeeDecision;
        #endregion

        // Reasons
        public TAReconciliationReasons Reasons { get { return this.reasons; } set { this.reasons = value; } }
        private TAReconciliationReasons reasons;


        /// <summary>
        /// Every ID starts at -1, Date at DateTime.MinValue and Type at 255, so unset fields can be
        /// told apart from real data.
        /// </summary>
        public TAItem()
        {
            this.tAReconciliationID = -1; this.start = null; this.end = null; this.date = DateTime.MinValue; this.type = 255; this.employeeID = -1;
            this.changeType = 0; this.num = null; this.breakNum = null; this.scheduledStart = null; this.scheduledEnd = null; this.scheduledPaid = null;
            // The clock ID list and merged-start list start empty rather than null, so callers can
            // add entries straight away.
            this.startClockID = null; this.endClockID = null; this.additionalClockIDs = new List<long>();
            this.mergedShiftsStarts = new List<short>();
            // ReallocatedShift stays null unless a caller sets it, which keeps the "if not null"
            // rule on that property meaningful.
            this.reallocatedShift = null;
            this.tAWorkerID = -1;
            this.acceptedBy = "";
            this.bankDrop = false;
            this.mealPenaltyValue = 0;
            // EmployeeDecision and Reasons are created up front, so code reading them on a new
            // item does not meet null.
            this.employeeDecision = new TAEmployeeDecision();
            this.reasons = new TAReconciliationReasons(null);
        }

        /// <summary>
        /// Calculate the ScheduledPaid field base on the provided employee activities
        /// </summary>
        /// <param name="employeeActivities"></param>
        public void CalculateScheduledPaid(List<Activity> activities, List<EmployeeActivity> employeeActivities)
        {
            // Paid minutes are summed as a double and cast to short only once at the end, so
            // fractions are truncated a single time rather than per activity.
            double minutesPaid = 0;
            // A null list sets ScheduledPaid to null, meaning unknown; an empty list falls through
            // and sets it to 0.
            if (employeeActivities != null)
            {
                foreach (EmployeeActivity ea in employeeActivities)
                {
                    // Each employee activity is matched to its Activity by ActivityID, taking the
                    // first match; unmatched activities add nothing.
                    Activity currentAct = activities.FirstOrDefault(a => a.ActivityID == ea.ActivityID);
                    // Only activities with Paid explicitly true count; a null Paid is treated like
                    // false.
                    if (currentAct != null && currentAct.Paid.HasValue && currentAct.Paid.Value == true)
                    {
                        // The span End minus Start is a TimeSpan. For example, paid blocks of
                        // 09:00–12:00 and 13:00–15:30 give 180 + 150 = 330 minutes.
                        minutesPaid += (ea.End - ea.Start).TotalMinutes;

                    }
                }
            }
            else
            {
                this.scheduledPaid = null;
                return;
            }

            // The cast drops any fraction, so 90.5 minutes becomes 90.
            this.scheduledPaid = (short) minutesPaid;
        }
    }




    //Class used for schedule manager activity cards
    //This class must be completely independent from the Domain Services
    public class ScheduleSimple
    {
        public int ScheduleID { get { return this.scheduleID; } set { this.scheduleID = value; } }
        public int StoreID { get { return this.storeID; } set { this.storeID = value; } }
        public short Year { get { return this.year; } set { this.year = value; } }
        public string Name { get { return this.name; } set { this.name = value; } }
        public byte Week { get { return this.week; } set { this.week = value; } }
        public DateTime Date { get { return this.date; } set { this.date = value; } }

        /// <summary>
        /// An array of seven lists, one per day of the week.
        /// </summary>
        public List<EmployeeActivitySimple>[] Days { get { return this.days; } set { this.days = value; } }

        /// <summary>
        /// Each of the seven Days slots starts null, not as an empty list, so readers must check a
        /// slot before using it; Year defaults to -1 and Week to 0.
        /// </summary>
        public ScheduleSimple() { this.scheduleID = -1; this.storeID = -1; this.year = -1; this.name = null; this.week = 0; this.date = DateTime.MinValue; this.days = new List<EmployeeActivitySimple>[7]; }


        int scheduleID;
        int storeID;
        short year;
        string name;
        byte week;
        DateTime date;
        List<EmployeeActivitySimple>[] days;
    }


    //Simple EmployeeActivity class that can be used independent from Domain Services
    public class EmployeeActivitySimple
    {
        public int EmployeeID { get { return this.employeeID; } set { this.employeeID = value; } }
        public short Start { get { return this.start; } set { this.start = value; } }
        public short End { get { return this.end; } set { this.end = value; } }
        public int ActivityID { get { return this.activityID; } set { this.activityID = value; } }
        public short Duration { get { return this.duration; } set { this.duration = value; } }

        public int? DepartmentID { get; set; }

        /// <summary>
        /// ActivityID and EmployeeID default to -1, the same unset marker used by the other classes
        /// here.
        /// </summary>
        public EmployeeActivitySimple() { this.activityID = -1; this.employeeID = -1; this.start = 0; this.end = 0; this.duration = 0; this.DepartmentID = null; }
        /// <summary>
        /// Parses string input with Convert: a null string becomes 0, non-numeric text throws
        /// FormatException, and a value outside the short range for start or end throws
        /// OverflowException; Duration is left at 0.
        /// </summary>
        public EmployeeActivitySimple(string activityID, string employeeID, string startMinutes, string endMinutes) { this.activityID = Convert.ToInt32(activityID); this.employeeID = Convert.ToInt32(employeeID); this.start = Convert.ToInt16(startMinutes); this.end = Convert.ToInt16(endMinutes); this.duration = 0; this.DepartmentID = null; }
        /// <summary>
        /// This overload takes an explicit duration but no activity, so ActivityID stays at -1.
        /// </summary>
        public EmployeeActivitySimple(int employeeID, short start, short end, short duration) { this.employeeID = employeeID; this.start = start; this.end = end; this.activityID = -1; this.duration = duration; this.DepartmentID = null; }



        int employeeID;
        short start;
        short end;
        int activityID;
        short duration;

    }


    [TypeScriptInterface()]
    public class CoverageInfo
    {
        /// <summary>
        /// The count and sales properties are never set in the constructor and start at 0.
        /// </summary>
        public short MinStaff { get; set; }
        public short MaxStaff { get; set; }
        public short OpenStaff { get; set; }
        public short CloseStaff { get; set; }
        public double NetSales { get; set; }
        public double SellingHrs { get; set; }
        public double SalesPerHours { get; set; }
        /// <summary>
        /// The constructor fills this list, so it is non-null unless a caller replaces it.
        /// </summary>
        public List<StoreSlotAndSellingInfo> StoresSlotAndSellingInfo { get { return this.storesSlotAndSellingInfo; } set { this.storesSlotAndSellingInfo = value; } }
        /// <summary>
        /// Only the two collections need setting up; every other property here is a value type with
        /// a zero default.
        /// </summary>
        public CoverageInfo()
        {
            this.budgetAndValues = new Dictionary<string, object>();
            this.storesSlotAndSellingInfo = new List<StoreSlotAndSellingInfo>();
        }


        /// <summary>
        /// Values are typed as object and kept out of the TypeScript interface, so consumers must
        /// know each key's expected type themselves.
        /// </summary>
        [TypeScriptMember(Ignore = true)]
        public Dictionary<string, object> BudgetAndValues { get { return this.budgetAndValues; } set { this.budgetAndValues = value; } }


        Dictionary<string, object> budgetAndValues;
        List<StoreSlotAndSellingInfo> storesSlotAndSellingInfo;
    }
}
