/*
 * Builds time-and-attendance reconciliation rows, one per employee shift on a business day, by
 * pairing raw clock punches (ClockInOut), scheduled activities (EmployeeActivity lists) and
 * previously saved reconciliation records (TAItem). Generate buckets punches into business days
 * shifted by SystemOptions.BusinessDayStart, settles punches that sit exactly on a day boundary
 * with GetLeftMidnightShifts and GetRightMidnightShifts, then calls GenerateViewModelsForEmployee
 * per employee, which claims punches and schedules for each saved record and hands them to
 * CreateItem. CreateItem builds the shift row with its break and absent child rows, fills
 * reconciled times from the schedule where zone rules allow, and computes reasons and scheduled
 * paid minutes. The static Activities, SystemOptions and EmployeeStatuses are shared by every
 * instance and must be set before Generate or MergeShifts runs. All time fields are minute offsets
 * from the row's Date.
 */
using Newtonsoft.Json;
using DORLALIA.Services.Foundation.Base.Estate;
using DORLALIA.Services.Foundation.Base.Options;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.EmployeeManagement;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DORLALIA.Client.Scheduling.Classes
{
    /// <summary>
    /// The same type serves as a shift row, as a break row inside Breaks and as an absent-part row
    /// inside AbsentParts; child rows leave the shift-only fields such as TaItem, Reasons and the
    /// link properties unset.
    /// </summary>
    public class TAViewModel
    {
        /// <summary>
        /// The saved record of Type 0 for this shift, set only by CreateItem when saved records
        /// exist; UpdateReasons, CalculateReason and CalculateScheduledPaid read it, and
        /// CalculateScheduledPaid writes ScheduledPaid back into it.
        /// </summary>
        public TAItem TaItem { get; set; }
        /// <summary>
        /// Built fresh by UpdateEmployeeDecision from TaItem, so it is an independent object rather
        /// than the saved decision itself.
        /// </summary>
        public TAEmployeeDecision EmployeeDecision { get; set; }

        /// <summary>
        /// Reconciled start and end in minutes from Date; null means not yet decided. ShouldSave
        /// reads these raw fields, while the End property remaps a stored 0.
        /// </summary>
        private short? start;
        private short? end;
        /// <summary>
        /// Display text of shifts folded into this one; CreateItem copies it from its caller and
        /// MergeShifts appends "start - end" pairs in raw minutes.
        /// </summary>
        private string mergedShifts;
        /// <summary>
        /// Override for PaidAbsentActivitiesString; while null the getter computes the text from
        /// ScheduledShift on every read.
        /// </summary>
        private string paidAbsentActivitiesString;
        /// <summary>
        /// Stays -1 unless an absent activity was matched; CreateItem drops an absent part whose
        /// Start and End are both 0 while this is still -1.
        /// </summary>
        private int absentActivityID;
        private bool isReallocated;
        private List<EmployeeActivity> reallocatedShift;
        private List<short> mergedShiftsStarts;
        /// <summary>
        /// Override for IsPaidAbsent; null means derive from the schedule on each read. CreateItem
        /// freezes it once the shift is found to be fully paid absent.
        /// </summary>
        private bool? isPaidAbsent;
        /// <summary>
        /// Set only through the constructors that take a Zone; IsException reads
        /// zone.TAIgnoreBreaks without a null check, so rows that call it need one of those
        /// constructors.
        /// </summary>
        private Zone zone;
        private bool removed;
        private bool mealPenalty;
        private bool mealWaiver;
        private bool hourlyEmployee;
        private bool isLMeal;

        public bool IsLMeal
        {
            get { return isLMeal; }
            set { isLMeal = value; }
        }
        /// <summary>
        /// Set by CreateItem from the employee's PayTypeID.
        /// </summary>
        public bool HourlyEmployee
        {
            get { return hourlyEmployee; }
            set { hourlyEmployee = value; }
        }

        /// <summary>
        /// Punches left over after CreateItem assigned shift start, shift end and break punches;
        /// rows built through saved records also exclude the punches those records list as
        /// additional.
        /// </summary>
        public List<ClockInOut> AdditionalClocks { get; set; }

        /// <summary>
        /// Copied from the employee by CreateItem, with a null employee value read as false.
        /// </summary>
        public bool MealWaiver
        {
            get { return mealWaiver; }
            set { mealWaiver = value; }
        }

        /// <summary>
        /// Copied from zone.MealPenalty by CreateItem.
        /// </summary>
        public bool MealPenalty
        {
            get { return mealPenalty; }
            set { mealPenalty = value; }
        }

        public bool Removed
        {
            get { return removed; }
            set { removed = value; }
        }
        /// <summary>
        /// Saved reallocation activities, copied from the TAItem by CreateItem;
        /// ReallocatedShiftString flattens them.
        /// </summary>
        public List<EmployeeActivity> ReallocatedShift
        {
            get { return reallocatedShift; }
            set { reallocatedShift = value; }
        }
        public bool IsReallocated
        {
            get { return isReallocated; }
            set { isReallocated = value; }
        }
        /// <summary>
        /// Activity ID of the absence matched to an absent part, -1 when none matched.
        /// </summary>
        public int AbsentActivityID
        {
            get { return absentActivityID; }
            set { absentActivityID = value; }
        }
        /// <summary>
        /// True only when every scheduled activity found in Activities has Present set to false;
        /// Present null or true on any of them makes it false, and activities not found in
        /// Activities are skipped. For a shift holding a Present=false activity and a Present=true
        /// activity it is false. Only Present is checked, not Paid.
        /// </summary>
        public bool IsPaidAbsent
        {
            get {
                // A value frozen by the setter or by CreateItem wins over the computed one.
                if (isPaidAbsent != null)
                {
                    return isPaidAbsent.Value;
                }
                // No schedule means no scheduled absence, so a row built from punches alone is
                // never paid absent.
                if (ScheduledShift == null || ScheduledShift.Count == 0)
                {
                    return false;
                }
                bool res = true;
                ScheduledShift.ForEach(ea =>
                {
                    var activity = Activities.FirstOrDefault(a => a.ActivityID == ea.ActivityID);
                    if (activity != null)
                    {
                        if (activity.Present == null || activity.Present.Value)
                        {
                            res = false;
                        }
                    }
                });
                return res;
            }
            set { isPaidAbsent = value; }
        }
        /// <summary>
        /// True when the schedule mixes at least one Present=false activity with at least one
        /// Present=true activity; activities with Present null count toward neither side. It has no
        /// override and is recomputed on each read.
        /// </summary>
        public bool IsPartialPaidAbsent
        {
            get
            {
                if (ScheduledShift == null || ScheduledShift.Count == 0)
                {
                    return false;
                }
                var paidAbsent = false;
                var present = false;
                ScheduledShift.ForEach(ea =>
                {
                    var activity = Activities.FirstOrDefault(a => a.ActivityID == ea.ActivityID);
                    if (activity != null)
                    {
                        if (activity.Present != null)
                        {
                            if (!activity.Present.Value)
                            {
                                paidAbsent = true;
                            }
                        }
                        if (activity.Present != null)
                        {
                            if (activity.Present.Value)
                            {
                                present = true;
                            }
                        }
                    }
                });
                return paidAbsent && present;
            }
        }
        /// <summary>
        /// Comma-joined names, with no spaces, of scheduled activities whose Present is false, in
        /// schedule order, for example "Vacation,Sick"; empty when there are none or no schedule.
        /// </summary>
        public string PaidAbsentActivitiesString
        {
            get
            {
                // The stored value set by CreateItem for absent parts, or frozen for fully
                // paid-absent shifts, is returned without recomputing.
                if (paidAbsentActivitiesString != null)
                {
                    return paidAbsentActivitiesString;
                }
                if (ScheduledShift == null || ScheduledShift.Count == 0)
                {
                    return string.Empty;
                }
                var res = string.Empty;
                ScheduledShift.ForEach(ea =>
                {
                    var activity = Activities.FirstOrDefault(a => a.ActivityID == ea.ActivityID);
                    if (activity != null)
                    {
                        if (activity.Present != null)
                        {
                            if (!activity.Present.Value)
                            {
                                // Each name is prefixed with a comma so the loop needs no
                                // first-item case; the leading comma is cut below.
                                res += "," + activity.Name;
                            }
                        }
                    }
                });
                if (res.Length > 0)
                {
                    return res.Substring(1);
                }
                return string.Empty;
            }
            set { paidAbsentActivitiesString = value; }
        }
        /// <summary>
        /// Child rows for absent activities, one per saved Type 4 record or unmatched scheduled
        /// absence; CreateItem empties the list when the whole shift is paid absent.
        /// </summary>
        public List<TAViewModel> AbsentParts { get; set; }

        public int EmployeeID { get; set; }

        /// <summary>
        /// Business-day date at midnight; every minute offset on the row is counted from it, so
        /// values past 1440 fall on the next calendar day.
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Sort key for rows and child rows, taken from the reconciled start, else the scheduled
        /// start, else the clocked start.
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// Minutes from Date of the first scheduled activity's start, filled from the matched
        /// schedule.
        /// </summary>
        public short? ScheduledStart { get; set; }

        /// <summary>
        /// Scheduled start as stored in the saved record; the display string prefers it over the
        /// current schedule.
        /// </summary>
        public short? OriginalScheduledStart { get; set; }

        /// <summary>
        /// Formats through DateTime.Today, so only the time of day shows; 1500 minutes displays as
        /// 1:00 AM in a 12-hour culture.
        /// </summary>
        public string ScheduledStartString
        {
            get
            {
                if (OriginalScheduledStart != null)
                {
                    return DateTime.Today.AddMinutes(OriginalScheduledStart.Value).ToShortTimeString();
                }
                else
                {
                    if (ScheduledStart != null)
                    {
                        return DateTime.Today.AddMinutes(ScheduledStart.Value).ToShortTimeString();
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Minutes from Date of the last scheduled activity's end.
        /// </summary>
        public short? ScheduledEnd { get; set; }

        /// <summary>
        /// Scheduled end as stored in the saved record; preferred by ScheduledEndString.
        /// </summary>
        public short? OriginalScheduledEnd { get; set; }

        public string ScheduledEndString
        {
            get
            {
                if (OriginalScheduledEnd != null)
                {
                    return DateTime.Today.AddMinutes(OriginalScheduledEnd.Value).ToShortTimeString();
                }
                else
                {
                    if (ScheduledEnd != null)
                    {
                        return DateTime.Today.AddMinutes(ScheduledEnd.Value).ToShortTimeString();
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Scheduled paid minutes stored in the saved record; CalculateScheduledPaid copies it back
        /// instead of recomputing when present.
        /// </summary>
        public short? OriginalScheduledPaid { get; set; }

        /// <summary>
        /// Minutes from Date of the punch chosen as this row's start, derived from the punch's
        /// offset from Date.
        /// </summary>
        public short? ClockedStart { get; set; }

        /// <summary>
        /// Empty when no punch was matched; times past midnight wrap to the time of day as in
        /// ScheduledStartString.
        /// </summary>
        public string ClockedStartString
        {
            get
            {
                if (ClockedStart != null)
                {
                    return DateTime.Today.AddMinutes(ClockedStart.Value).ToShortTimeString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Minutes from Date of the punch chosen as this row's end.
        /// </summary>
        public short? ClockedEnd { get; set; }

        public string ClockedEndString
        {
            get
            {
                if (ClockedEnd != null)
                {
                    return DateTime.Today.AddMinutes(ClockedEnd.Value).ToShortTimeString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Reconciled start; null marks it undecided, and 0 together with End 0 marks a part
        /// cleared by MergeShifts.
        /// </summary>
        public short? Start
        {
            get
            {
                return start;
            }

            set
            {
                start = value;
            }
        }

        /// <summary>
        /// Unlike the display strings this adds minutes to Date, so a start of 1500 lands on the
        /// following calendar day.
        /// </summary>
        public DateTime? StartDateTime
        {
            get
            {
                if (Start != null)
                {
                    return Date.AddMinutes(Start.Value);
                }
                return null;
            }
        }

        /// <summary>
        /// Set by CreateItem when scheduled and clocked starts differ by at most
        /// zone.TAGracePeriod; CalculateReason and ShouldSave read it.
        /// </summary>
        public bool StartMatches { get; set; }

        /// <summary>
        /// Reconciled end, with a stored 0 treated as end of day when the start is a non-zero time.
        /// </summary>
        public short? End
        {
            get
            {
                // A shift from 1320 to midnight stored as end 0 would otherwise end before it
                // starts; Start 0 with end 0 stays 0 so the cleared-part marker survives.
                if (end != null && end.Value == 0 && Start != null && Start.Value != 0)
                {
                    return Constants.EndOfDayInMinutes;
                }
                return end;
            }

            set
            {
                end = value;
            }
        }

        /// <summary>
        /// Reads through End, so a stored 0 after a non-zero start becomes the end-of-day value
        /// before being added to Date.
        /// </summary>
        public DateTime? EndDateTime
        {
            get
            {
                if (End != null)
                {
                    return Date.AddMinutes(End.Value);
                }
                return null;
            }
        }

        /// <summary>
        /// Set by CreateItem when scheduled and clocked ends differ by at most zone.TAGracePeriod.
        /// </summary>
        public bool EndMatches { get; set; }

        /// <summary>
        /// Break rows ordered by DateTime; null until CreateItem assigns a list, and
        /// AdditionalClocksString iterates it without a null check.
        /// </summary>
        public List<TAViewModel> Breaks { get; set; }
        /// <summary>
        /// Full punch list handed to CreateItem, copied before any punch is assigned;
        /// GenerateViewModelsForEmployee and MergeShifts append further punches to it.
        /// </summary>
        public List<ClockInOut> CioShift { get; set; }

        /// <summary>
        /// Scheduled activities of the shift; for an absent part it holds the single matched absent
        /// activity.
        /// </summary>
        public List<EmployeeActivity> ScheduledShift { get; set; }
        /// <summary>
        /// Saved records for the shift: Type 0 is the shift itself, Types 1 to 3 are breaks and
        /// Type 4 are absences, as split by CreateItem.
        /// </summary>
        public List<TAItem> TaShift { get; set; }
        /// <summary>
        /// Saved records of every shift folded together by MergeShifts.
        /// </summary>
        public List<TAItem> TaShiftToRemove { get; set; }

        /// <summary>
        /// Reconciled paid flag; null means undecided. Break rows from Type 3 saved records start
        /// null, and shift rows start true.
        /// </summary>
        public bool? Paid { get; set; }
        public bool? ClockedPaid { get; set; }

        /// <summary>
        /// Paid flag of the scheduled break activity, copied into ClockedPaid by CreateItem.
        /// </summary>
        public bool? ScheduledPaid { get; set; }

        /// <summary>
        /// A row is an exception unless it was merged away or has Start, End and Paid all set; any
        /// break exception (when breaks are not ignored), any absent-part exception, and an
        /// exception on a linked second or third shift also make it one.
        /// </summary>
        public bool IsException
        {
            get
            {
                var res = true;
                if (IsMerged)
                {
                    res = false;
                }
                else
                {
                    if (Start != null && End != null && Paid != null)
                    {
                        res = false;
                    }
                    // zone must be set here; break rows created by CreateItem receive the same
                    // zone, so their own IsException reads work.
                    if (!zone.TAIgnoreBreaks)
                    {

                        if (Breaks != null)
                        {
                            foreach (var br in Breaks)
                            {
                                res = res || br.IsException;
                            }
                        }
                    }
                    if (AbsentParts != null && AbsentParts.Count > 0)
                    {
                        foreach (var absentPart in AbsentParts)
                        {
                            res = res || absentPart.IsAbsentException;
                        }
                    }
                }
                // Assumes SecondShift is set whenever ThirdShift is, which
                // GenerateViewModelsForEmployee ensures by linking the second row before the
                // third.
                if (ThirdShift != null)
                {
                    return res || SecondShift.IsException || ThirdShift.IsException;
                } else if (SecondShift != null)
                {
                    return res || SecondShift.IsException;
                }
                return res;
            }
        }

        /// <summary>
        /// An absent part passes when its reconciled times equal its scheduled times, or when it is
        /// a cleared 0 to 0 part with no schedule; a missing Start or End, or any other difference,
        /// makes it an exception. Scheduled 600 to 720 with Start 600 and End 700 is an exception.
        /// </summary>
        public bool IsAbsentException
        {
            get
            {
                var res = false;
                if (Start != null && End != null)
                {
                    if ((ScheduledStart != null && ScheduledEnd != null) && (Start.Value == ScheduledStart.Value && End.Value == ScheduledEnd.Value))
                    {
                        res = false;
                    }
                    else if (Start.Value == 0 && End.Value == 0 && ScheduledStart == null && ScheduledEnd == null)
                    {
                        res = false;
                    }
                    else
                    {
                        res = true;
                    }
                }
                else
                {
                    res = true;
                }
                return res;
            }
        }

        /// <summary>
        /// These statics are shared by every instance and call; GenerateViewModelsForEmployee,
        /// CreateItem and the midnight filters read them, so they must be loaded before Generate or
        /// MergeShifts.
        /// </summary>
        public static SystemOptions SystemOptions { get; set; }

        public static List<Activity> Activities { get; set; }

        public static List<EmployeeStatus> EmployeeStatuses { get; set; }

        /// <summary>
        /// Set only for rows built from punches with no saved record and no schedule, taken from
        /// the first punch.
        /// </summary>
        public int? ActivityID { get; set; }

        public string MergedShifts
        {
            get
            {
                return mergedShifts;
            }

            set
            {
                mergedShifts = value;
            }
        }

        /// <summary>
        /// Scheduled starts of rows absorbed by MergeShifts; starts as an empty list from the
        /// constructors.
        /// </summary>
        public List<short> MergedShiftsStarts
        {
            get
            {
                return mergedShiftsStarts;
            }

            set
            {
                mergedShiftsStarts = value;
            }
        }

        /// <summary>
        /// Set by MergeShifts on absorbed rows; IsException then ignores the row's own fields.
        /// </summary>
        public bool IsMerged { get; set; }
        /// <summary>
        /// Later rows of the same employee and business day in DateTime order, linked by
        /// GenerateViewModelsForEmployee; only the first three rows reach the result through these
        /// links.
        /// </summary>
        public TAViewModel SecondShift { get; set; }
        public TAViewModel ThirdShift { get; set; }
        /// <summary>
        /// True when both raw start and end are set, when only one is set and its clock did not
        /// match the schedule, or else when any break would save or has a saved record whose
        /// ChangeType is non-zero. The else-if chain consults breaks only when none of the earlier
        /// cases applied.
        /// </summary>
        public bool ShouldSave
        {
            get
            {
                var res = false;
                // Raw fields are used, so a stored end of 0 still counts as set.
                if (start != null && end != null)
                {
                    res = true;
                }
                else if (start != null && !StartMatches)
                {
                    res = true;
                }
                else if (end != null && !EndMatches)
                {
                    res = true;
                }
                else if (Breaks != null)
                {
                    foreach (var br in Breaks)
                    {
                        // && binds tighter than ||, so this is br.ShouldSave, or a non-empty
                        // TaShift whose first item's ChangeType is non-zero.
                        if (br.ShouldSave || (br.TaShift != null && br.TaShift.Count > 0) && br.TaShift[0].ChangeType != 0)
                        {
                            res = true;
                        }
                    }
                }
                return res;
            }
        }

        public bool IsInExceptions { get; set; }

        /// <summary>
        /// Lists punches in CioShift that were not used as shift or break start or end,
        /// comma-separated. Punches are matched by rounded minute offset from Date, so every
        /// non-null clocked value must equal some punch's offset or First throws; two punches in
        /// the same minute lose only one per match. With punches at 480, 600, 630, 700 and 1020, a
        /// 480 to 1020 shift and a 600 to 630 break, only the 700 punch is listed.
        /// </summary>
        public string AdditionalClocksString
        {
            get
            {
                var res = "";
                if (CioShift != null && CioShift.Count > 0)
                {
                    // Works on a copy so CioShift itself keeps every punch.
                    var clocks = new List<ClockInOut>(CioShift);
                    if (ClockedStart != null)
                    {
                        clocks.Remove(clocks.First(c => Convert.ToInt16((c.Clock - Date).TotalMinutes) == ClockedStart.Value));
                    }
                    if (ClockedEnd != null)
                    {
                        clocks.Remove(clocks.First(c => Convert.ToInt16((c.Clock - Date).TotalMinutes) == ClockedEnd.Value));
                    }
                    Breaks.ForEach(brk => {
                        if (brk.ClockedStart != null)
                        {
                            clocks.Remove(clocks.First(c => Convert.ToInt16((c.Clock - Date).TotalMinutes) == brk.ClockedStart.Value));
                        }
                        if (brk.ClockedEnd != null)
                        {
                            clocks.Remove(clocks.First(c => Convert.ToInt16((c.Clock - Date).TotalMinutes) == brk.ClockedEnd.Value));
                        }
                    });
                    if (clocks.Count > 0)
                    {
                        clocks.ForEach(c => res += ", " + c.Clock.ToShortTimeString());
                    }
                }
                if (res.Length > 0)
                {
                    // Drops the leading ", " added before the first time.
                    res = res.Substring(2);
                }
                return res;
            }

        }

        /// <summary>
        /// Flattens reallocated activities into start-minute and activity ID pairs: activities
        /// starting at 480 with ID 5 and 720 with ID 9 give "480,5,720,9".
        /// </summary>
        public string ReallocatedShiftString
        {
            get
            {
                var res = "";
                if (reallocatedShift != null && reallocatedShift.Count > 0)
                {
                    reallocatedShift.ForEach(ea =>
                    {
                        res += "," + Convert.ToInt16(ea.Start.TotalMinutes).ToString() + "," + ea.ActivityID.ToString();
                    });
                    res = res.Substring(1);
                }
                return res;
            }
        }

        public string EmployeeNumber { get; set; }

        public string EmployeeName { get; set; }

        /// <summary>
        /// True when any saved record of the shift carries an employee decision with status
        /// Disputed.
        /// </summary>
        public bool IsDisputed
        {
            get
            {
                if (TaShift != null && TaShift.Count > 0)
                {
                    foreach (var ta in TaShift)
                    {
                        if (ta.EmployeeDecision != null && ta.EmployeeDecision.TimeCardStatus == TimeCardStatus.Disputed)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public bool IsInDisputes { get; set; }

        public TAReconciliationReasons Reasons { get; set; }

        /// <summary>
        /// The three constructors set the same defaults; absentActivityID -1, empty mergedShifts
        /// and a fresh mergedShiftsStarts list are relied on elsewhere. This one leaves zone null
        /// and Date at its default.
        /// </summary>
        public TAViewModel()
        {
            Breaks = null;
            ClockedStart = null;
            ClockedEnd = null;
            ClockedPaid = null;
            ScheduledStart = null;
            ScheduledEnd = null;
            ScheduledPaid = null;
            Start = null;
            End = null;
            Paid = null;
            mergedShifts = string.Empty;
            IsMerged = false;
            SecondShift = null;
            ThirdShift = null;
            paidAbsentActivitiesString = null;
            absentActivityID = -1;
            isReallocated = false;
            reallocatedShift = null;
            mergedShiftsStarts = new List<short>();
            IsInExceptions = false;
            EmployeeName = null;
            EmployeeNumber = null;
            zone = null;
            Reasons = null;
        }
        /// <summary>
        /// Leaves Date at its default; use the date-taking overload for rows whose minutes need an
        /// anchor.
        /// </summary>
        public TAViewModel(Zone zone)
        {
            Breaks = null;
            ClockedStart = null;
            ClockedEnd = null;
            ClockedPaid = null;
            ScheduledStart = null;
            ScheduledEnd = null;
            ScheduledPaid = null;
            Start = null;
            End = null;
            Paid = null;
            mergedShifts = string.Empty;
            IsMerged = false;
            SecondShift = null;
            ThirdShift = null;
            paidAbsentActivitiesString = null;
            absentActivityID = -1;
            isReallocated = false;
            reallocatedShift = null;
            mergedShiftsStarts = new List<short>();
            IsInExceptions = false;
            EmployeeName = null;
            EmployeeNumber = null;
            this.zone = zone;
            Reasons = null;
        }
        /// <summary>
        /// The overload CreateItem uses for shift, break and absent rows, so every generated row
        /// has both an anchor date and a zone.
        /// </summary>
        public TAViewModel(DateTime date, Zone zone)
        {
            Breaks = null;
            ClockedStart = null;
            ClockedEnd = null;
            ClockedPaid = null;
            ScheduledStart = null;
            ScheduledEnd = null;
            ScheduledPaid = null;
            Start = null;
            End = null;
            Paid = null;
            mergedShifts = string.Empty;
            IsMerged = false;
            SecondShift = null;
            ThirdShift = null;
            paidAbsentActivitiesString = null;
            absentActivityID = -1;
            isReallocated = false;
            reallocatedShift = null;
            mergedShiftsStarts = new List<short>();
            IsInExceptions = false;
            EmployeeName = null;
            EmployeeNumber = null;
            Date = date;
            this.zone = zone;
            Reasons = null;
        }

        /// <summary>
        /// With a saved record that has reasons, a non-null argument is assigned as is, so the row
        /// and the record share that instance; otherwise a copy is made. Without saved reasons an
        /// empty object is made through the copy constructor, which returns early on null and
        /// leaves TAReconciliationID at 0.
        /// </summary>
        private void UpdateReasons(TAReconciliationReasons reasons)
        {
            if (TaItem != null && TaItem.Reasons != null)
            {
                if (reasons != null)
                {
                    Reasons = reasons;
                }
                else
                {
                    Reasons = new TAReconciliationReasons(TaItem.Reasons);
                    // A copy whose ID is -1 takes the saved record's ID so it refers to that
                    // record.
                    if (TaItem.TAReconciliationID != -1 && Reasons.TAReconciliationID == -1)
                    {
                        Reasons.TAReconciliationID = TaItem.TAReconciliationID;
                    }
                }
            }
            else
            {
                Reasons = new TAReconciliationReasons(null);
            }
        }

        /// <summary>
        /// Recomputes reason flags only when there are no reasons yet or they carry ID -1; reasons
        /// with any other ID, including the 0 left by UpdateReasons, are kept as they are. A punch
        /// without a schedule gives MissingSchedule and skips the early and late checks. Starts and
        /// ends count as early or late only beyond the grace period: scheduled 540, clocked 525,
        /// grace 10 gives a difference of 15, so EarlyIn.
        /// </summary>
        private void CalculateReason(byte tAGracePeriod)
        {
            if (Reasons == null || Reasons.TAReconciliationID == -1)
            {
                Reasons = Reasons ?? new TAReconciliationReasons() { TAReconciliationID = -1 };
                // Flags are cleared first so a recomputation drops reasons that no longer hold.
                ClearReasons();
                if ((ClockedStart != null && ScheduledStart == null) || (ClockedEnd != null && ScheduledEnd == null))
                {
                    UpdateReasonType(TAReasonTypes.MissingSchedule);
                }
                else
                {
                    // When StartMatches is false and both values exist, the gap already exceeds
                    // the grace period, so exactly one of EarlyIn or LateIn is set.
                    if (!StartMatches)
                    {
                        if (ClockedStart != null && ScheduledStart != null)
                        {
                            if (ScheduledStart.Value > ClockedStart.Value && Math.Abs(ScheduledStart.Value - ClockedStart.Value) > tAGracePeriod)
                            {
                                UpdateReasonType(TAReasonTypes.EarlyIn);
                            }
                            else if (ScheduledStart.Value < ClockedStart.Value && Math.Abs(ScheduledStart.Value - ClockedStart.Value) > tAGracePeriod)
                            {
                                UpdateReasonType(TAReasonTypes.LateIn);
                            }
                        }
                    }
                    if (!EndMatches)
                    {
                        if (ClockedEnd != null && ScheduledEnd != null)
                        {
                            if (ScheduledEnd.Value > ClockedEnd.Value && Math.Abs(ScheduledEnd.Value - ClockedEnd.Value) > tAGracePeriod)
                            {
                                UpdateReasonType(TAReasonTypes.EarlyOut);
                            }
                            else if (ScheduledEnd.Value < ClockedEnd.Value && Math.Abs(ScheduledEnd.Value - ClockedEnd.Value) > tAGracePeriod)
                            {
                                UpdateReasonType(TAReasonTypes.LateOut);
                            }
                        }
                    }
                }
                // A scheduled start or end with no punch is a missed punch unless the shift is
                // paid absent or has absent parts; AbsentParts must be non-null, which CreateItem
                // ensures before calling.
                if ((ScheduledStart != null && ClockedStart == null) || (ScheduledEnd != null && ClockedEnd == null))
                {
                    if (!IsPaidAbsent && AbsentParts.Count == 0)
                    {
                        UpdateReasonType(TAReasonTypes.MissedPunch);
                    }

                }
                if (Breaks != null && Breaks.Count > 0)
                {
                    for (int i = 0; i < Breaks.Count; i++)
                    {
                        // A null Start compares as not equal to 0 and passes; only parts with both
                        // Start and End at 0, as MergeShifts leaves them, are skipped.
                        if (Breaks[i].Start != 0 && Breaks[i].End != 0)
                        {
                            if (!Breaks[i].StartMatches || !Breaks[i].EndMatches)
                            {
                                UpdateReasonType(TAReasonTypes.BreakException);
                                // One mismatched break is enough, so the loop stops at the first.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the seven reason flags but not Changed.
        /// </summary>
        private void ClearReasons()
        {
            if (Reasons != null)
            {
                Reasons.EarlyIn = false;
                Reasons.LateIn = false;
                Reasons.EarlyOut = false;
                Reasons.LateOut = false;
                Reasons.MissedPunch = false;
                Reasons.BreakException = false;
                Reasons.MissingSchedule = false;
            }
        }

        /// <summary>
        /// Sets one reason flag and marks Changed only when the flag goes from false to true, so
        /// repeated calls do not mark a change again; with no Reasons object nothing happens.
        /// </summary>
        private void UpdateReasonType(TAReasonTypes taReasonType)
        {
            if (Reasons != null)
            {
                switch (taReasonType)
                {
                    case TAReasonTypes.EarlyIn:
                        if (!Reasons.EarlyIn)
                        {
                            Reasons.Changed = true;
                        }
                        Reasons.EarlyIn = true;
                        break;
                    case TAReasonTypes.LateIn:
                        if (!Reasons.LateIn)
                        {
                            Reasons.Changed = true;
                        }
                        Reasons.LateIn = true;
                        break;
                    case TAReasonTypes.EarlyOut:
                        if (!Reasons.EarlyOut)
                        {
                            Reasons.Changed = true;
                        }
                        Reasons.EarlyOut = true;
                        break;
                    case TAReasonTypes.LateOut:
                        if (!Reasons.LateOut)
                        {
                            Reasons.Changed = true;
                        }
                        Reasons.LateOut = true;
                        break;
                    case TAReasonTypes.MissedPunch:
                        if (!Reasons.MissedPunch)
                        {
                            Reasons.Changed = true;
                        }
                        Reasons.MissedPunch = true;
                        break;
                    case TAReasonTypes.BreakException:
                        if (!Reasons.BreakException)
                        {
                            Reasons.Changed = true;
                        }
                        Reasons.BreakException = true;
                        break;
                    case TAReasonTypes.MissingSchedule:
                        if (!Reasons.MissingSchedule)
                        {
                            Reasons.Changed = true;
                        }
                        Reasons.MissingSchedule = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Applies only to the shift record (Type 0). A stored original value is copied back;
        /// otherwise, when the record has no non-zero paid minutes, it sums the durations of
        /// scheduled activities whose activity is Paid. Work 480 to 720 paid, lunch 720 to 750
        /// unpaid and work 750 to 1020 paid gives 240 + 270 = 510.
        /// </summary>
        public void CalculateScheduledPaid(List<Activity> activities)
        {
            double scheduledPaid = 0;
            if (TaItem != null && TaItem.Type == 0)
            {
                if (OriginalScheduledPaid == null)
                {
                    if (TaItem.ScheduledPaid == null || TaItem.ScheduledPaid == 0)
                    {
                        if (ScheduledShift != null)
                        {
                            foreach (var employeeActivity in ScheduledShift)
                            {
                                // Uses the passed list rather than the static Activities, so
                                // callers choose which activity set prices the shift.
                                var activity = activities.FirstOrDefault(a => a.ActivityID == employeeActivity.ActivityID);
                                if (activity != null)
                                {
                                    if (activity.Paid != null)
                                    {
                                        if (activity.Paid.Value)
                                        {
                                            scheduledPaid += (employeeActivity.End - employeeActivity.Start).TotalMinutes;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            TaItem.ScheduledPaid = null;
                        }
                        // The cast drops fractional minutes, and a row without schedule ends with
                        // 0.
                        TaItem.ScheduledPaid = (short)scheduledPaid;
                    }
                }
                else
                {
                    TaItem.ScheduledPaid = OriginalScheduledPaid.Value;
                }
            }
        }

        /// <summary>
        /// Returns the caller's text when both Start and End equal the end-of-day value; otherwise
        /// formats Start as a time of day, or gives empty when Start is null.
        /// </summary>
        private string GetStartString(string startString)
        {
            if (Start != null && End != null && Start.Value == Constants.EndOfDayInMinutes && End.Value == Constants.EndOfDayInMinutes)
            {
                return startString;
            }
            if (Start != null)
            {
                return DateTime.Today.AddMinutes(Start.Value).ToShortTimeString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Same rule as GetStartString, applied to End.
        /// </summary>
        private string GetEndString(string endString)
        {
            if (Start != null && End != null && Start.Value == Constants.EndOfDayInMinutes && End.Value == Constants.EndOfDayInMinutes)
            {
                return endString;
            }
            if (End != null)
            {
                return DateTime.Today.AddMinutes(End.Value).ToShortTimeString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds every row for one employee and business day and returns the earliest, with later
        /// rows linked as SecondShift and ThirdShift. Saved record groups are handled first and
        /// claim their punches and schedules; leftover schedules then split the remaining punches
        /// between them; leftover punches with no row at all form one unscheduled row, and any
        /// still unclaimed are appended to the first row's CioShift. The passed clocks and
        /// scheduledShifts lists are modified, so callers pass fresh lists.
        /// </summary>
        private static TAViewModel GenerateViewModelsForEmployee(List<ClockInOut> clocks, List<List<EmployeeActivity>> scheduledShifts, List<List<TAItem>> employeeTAShifts, DateTime date, byte securityLevel, Employee employee, Zone zone)
        {
            List<TAViewModel> vmList = new List<TAViewModel>();

            TAViewModel result;

            foreach (var taShift in employeeTAShifts)
            {
                var clockOutsets = new List<ClockInOut>();
                var additionalShifts = "";
                foreach (var taItem in taShift)
                {
                    if (taItem.StartClockID != null)
                    {
                        // Each punch is claimed once: removing it from clocks keeps later records
                        // and the leftover pass from reusing it.
                        var clock = clocks.FirstOrDefault(c => c.ClockInOutID == taItem.StartClockID.Value);
                        if (clock != null)
                        {
                            clockOutsets.Add(clock);
                            clocks.Remove(clock);
                        }
                        else
                        {
                            // A saved punch ID that no longer matches a punch is cleared, and
                            // ChangeType 2 marks the record as changed, which ShouldSave on break
                            // rows picks up through its non-zero check.
                            taItem.StartClockID = null;
                            taItem.ChangeType = 2;
                        }
                    }
                    if (taItem.EndClockID != null)
                    {
                        var clock = clocks.FirstOrDefault(c => c.ClockInOutID == taItem.EndClockID.Value);
                        if (clock != null)
                        {
                            clockOutsets.Add(clock);
                            clocks.Remove(clock);
                        }
                        else
                        {
                            taItem.EndClockID = null;
                            taItem.ChangeType = 2;
                        }
                    }
                    if (taItem.AdditionalClockIDs != null && taItem.AdditionalClockIDs.Count > 0)
                    {
                        var removedAdditionalClockIDList = new List<long>();
                        foreach (long clockInOutID in taItem.AdditionalClockIDs)
                        {
                            var clock = clocks.FirstOrDefault(c => c.ClockInOutID == clockInOutID);
                            if (clock != null)
                            {
                                clockOutsets.Add(clock);
                                clocks.Remove(clock);
                            }
                            else
                            {
                                removedAdditionalClockIDList.Add(clockInOutID);
                            }
                        }
                        // Only IDs that failed to resolve are dropped from the record; resolved
                        // ones stay linked.
                        if (removedAdditionalClockIDList.Count > 0)
                        {

                            removedAdditionalClockIDList.ForEach(cid => { taItem.AdditionalClockIDs.Remove(cid); });
                            taItem.ChangeType = 2;
                        }
                    }
                    // Schedules absorbed by a merged record are taken out so they do not become
                    // rows of their own; each stored start must match a remaining schedule, or
                    // shift is null and the next line throws.
                    foreach (var shiftStart in taItem.MergedShiftsStarts)
                    {
                        var shift = scheduledShifts.FirstOrDefault(sch => Convert.ToInt16(sch.First().Start.TotalMinutes) == shiftStart);
                        additionalShifts += ", " + shift.First().Start.ToString() + " - " + shift.Last().ToString();
                        scheduledShifts.Remove(shift);
                    }
                }


                List<EmployeeActivity> scheduledShift = null;
                // Each saved group must contain a Type 0 record, or First throws.
                var firstTaShiftItem = taShift.First(tas => tas.Type == 0);

                // A shift reconciled with equal start and end, such as the 0 to 0 left by
                // MergeShifts, gets no schedule attached and removes none.
                if ((firstTaShiftItem.Start != null && firstTaShiftItem.End != null) && (firstTaShiftItem.Start.Value == firstTaShiftItem.End.Value))
                {

                }
                else
                {
                    if (firstTaShiftItem.Start != null)
                    {
                        // First tries the schedule starting at the reconciled start, then falls
                        // back to the scheduled start stored in the record.
                        scheduledShift = scheduledShifts.FirstOrDefault(sch => Convert.ToInt16(sch.First().Start.TotalMinutes) == taShift.First(tas => tas.Type == 0).Start.Value);
                    }
                    if (scheduledShift == null)
                    {
                        if (firstTaShiftItem.ScheduledStart != null)
                        {
                            scheduledShift = scheduledShifts.FirstOrDefault(sch => Convert.ToInt16(sch.First().Start.TotalMinutes) == firstTaShiftItem.ScheduledStart.Value);
                        }
                    }
                    // Removing a null schedule leaves the list unchanged.
                    scheduledShifts.Remove(scheduledShift);
                }

                result = CreateItem(clockOutsets.OrderBy(cio => cio.Clock).ToList(), scheduledShift, taShift, date, securityLevel, additionalShifts, employee, zone);

                if (result != null)
                {
                    vmList.Add(result);
                }
            }

            // Leftover schedules get no saved record; each takes the remaining punches in a window
            // bounded by midpoints to its neighbours. With BusinessDayStart 300 and shifts 480 to
            // 720 and 1020 to 1320, the windows are [300, 870) and [870, 1741), where 870 is (720
            // + 1020) / 2.
            if (scheduledShifts.Count > 0)
            {
                TAViewModel viewModel = null;
                for (int i = 0; i < scheduledShifts.Count; i++)
                {
                    var startMin = Convert.ToInt16(SystemOptions.BusinessDayStart);
                    // One minute past the next business-day start, because the window end is
                    // exclusive and a boundary punch at exactly 1440 + BusinessDayStart must still
                    // fall inside.
                    var endMin = Convert.ToInt16(1440 + SystemOptions.BusinessDayStart + 1);
                    if (i > 0)
                    {
                        startMin = Convert.ToInt16((scheduledShifts[i - 1].Last().End.TotalMinutes + scheduledShifts[i].First().Start.TotalMinutes) / 2);
                    }
                    if (i < scheduledShifts.Count - 1)
                    {
                        endMin = Convert.ToInt16((scheduledShifts[i].Last().End.TotalMinutes + scheduledShifts[i + 1].First().Start.TotalMinutes) / 2);
                    }
                    // CreateItem may return null; such entries are filtered out below.
                    viewModel =
                        CreateItem(clocks.Where(cio => (cio.Clock - date).TotalMinutes >= startMin && (cio.Clock - date).TotalMinutes < endMin).OrderBy(cio => cio.Clock).ToList(), scheduledShifts[i], null, date, securityLevel, "", employee, zone);
                    vmList.Add(viewModel);
                    // Punches in the window are removed so the next schedule's window cannot reuse
                    // them.
                    clocks = clocks.Except(clocks.Where(cio => (cio.Clock - date).TotalMinutes >= startMin && (cio.Clock - date).TotalMinutes < endMin)).OrderBy(cio => cio.Clock).ToList();
                }
            }
            else
            {
                if (clocks.Count > 0)
                {
                    // Unscheduled leftovers form a row only when no other row exists; otherwise
                    // they go to the first row below.
                    if (vmList.Where(vm => vm != null).Count() == 0)
                    {
                        var viewModel = CreateItem(clocks.OrderBy(cio => cio.Clock).ToList(), null, null, date, securityLevel, "", employee, zone);
                        vmList.Add(viewModel);
                        clocks.Clear();
                    }
                }
            }
            // Nulls are dropped before sorting, so the earliest row by DateTime becomes the
            // returned head.
            vmList = vmList.Where(vm => vm != null).OrderBy(vm => vm.DateTime).ToList();
            result = vmList.FirstOrDefault();
            if (result != null)
            {
                if (clocks != null && clocks.Count > 0)
                {
                    // These show through AdditionalClocksString but are not assigned to any start,
                    // end or break.
                    result.CioShift.AddRange(clocks);
                }
                if (vmList.Count >= 2)
                {
                    result.SecondShift = vmList[1];
                }
                if (vmList.Count >= 3)
                {
                    result.ThirdShift = vmList[2];
                }
            }
            return result;
        }

        /// <summary>
        /// Builds one shift row with its breaks and absent parts from three possible sources: saved
        /// records, a schedule alone, or punches alone, tried in that order. It returns null when
        /// there are neither punches nor schedule, and also for a punch-less shift whose only
        /// activity is on-call or not shown in TA. Punches are assigned by removing them from
        /// cioShift, and those left over become AdditionalClocks.
        /// </summary>
        private static TAViewModel CreateItem(List<ClockInOut> cioShift, List<EmployeeActivity> scheduledShift, List<TAItem> taShift, DateTime date, byte securityLevel, string mergedShiftsString, Employee employee, Zone zone)
        {
            if ((cioShift == null || cioShift.Count == 0) && (scheduledShift == null || scheduledShift.Count == 0))
            {
                return null;
            }
            // Absent activities are those with Present false, excluding the PB and UB break codes.
            var activityAbsent = Activities.Where(a => a.Present != null && !a.Present.Value && a.Code != "PB" && a.Code != "UB").Select(a => a.ActivityID).ToList();
            var taInterval = zone.TAInterval;
            List<int> activityBreaks;
            // When paid breaks count as ordinary work, only UB activities are split out as breaks
            // and PB stays part of the shift.
            if (SystemOptions.TreatPaidBreakAsRegularActivity)
            {
                activityBreaks = Activities.Where(a => a.Code == "UB").Select(a => a.ActivityID).ToList();
            }
            else
            {
                activityBreaks = Activities.Where(a => a.Code == "PB" || a.Code == "UB").Select(a => a.ActivityID).ToList();
            }

            var viewModel = new TAViewModel(date, zone);

            var scheduledBreaks = new List<EmployeeActivity>();
            var scheduledAbsents = new List<EmployeeActivity>();
            var taBreaks = new List<TAItem>();
            var taAbsents = new List<TAItem>();

            // Shift rows start as paid, so IsException on a shift depends on whether Start and End
            // are set.
            viewModel.Paid = true;
            viewModel.StartMatches = false;
            viewModel.EndMatches = false;

            // Copied before assignment starts, so CioShift keeps every punch while cioShift
            // shrinks.
            viewModel.CioShift = new List<ClockInOut>(cioShift);
            viewModel.ScheduledShift = scheduledShift;
            viewModel.TaShift = taShift;

            if (taShift != null && taShift.Count > 0)
            {
                // The shift record supplies the reconciled times; TaItem must be assigned before
                // UpdateReasons, which reads it.
                var tarShift = taShift.First(t => t.Type == 0);
                viewModel.Start = tarShift.Start;
                viewModel.End = tarShift.End;
                viewModel.OriginalScheduledStart = tarShift.ScheduledStart;
                viewModel.OriginalScheduledEnd = tarShift.ScheduledEnd;
                viewModel.OriginalScheduledPaid = tarShift.ScheduledPaid;
                viewModel.EmployeeID = tarShift.EmployeeID;
                viewModel.TaItem = tarShift;
                viewModel.UpdateEmployeeDecision();
                viewModel.UpdateReasons(tarShift.Reasons);

                if (scheduledShift != null)
                {
                    viewModel.ScheduledStart = Convert.ToInt16(scheduledShift.First().Start.TotalMinutes);
                    viewModel.ScheduledEnd = Convert.ToInt16(scheduledShift.Last().End.TotalMinutes);
                    viewModel.DateTime = date.AddMinutes(viewModel.ScheduledStart.Value);
                    scheduledBreaks = scheduledShift.Where(ea => activityBreaks.Contains(ea.ActivityID)).ToList();
                    scheduledAbsents = scheduledShift.Where(ea => activityAbsent.Contains(ea.ActivityID)).ToList();
                    scheduledShift = null;
                }

                // A reconciled start overrides the scheduled start as the row's sort time.
                if (viewModel.Start != null)
                {
                    viewModel.DateTime = date.AddMinutes(viewModel.Start.Value);
                }
                // Breaks sort by BreakNum, which must be non-null, then by start, with unset or 0
                // to 0 breaks pushed after real ones by the 10000 key.
                taBreaks = taShift.Where(ta => ta.Type == 1 || ta.Type == 2 || ta.Type == 3).OrderBy(ta => ta.BreakNum.Value).ThenBy(ta => (ta.Start == null || ta.End == null || (ta.Start.Value == 0 && ta.End.Value == 0)) ? (short)10000 : ta.Start).ToList();// ta.Type = 3 => In Act
                taAbsents = taShift.Where(ta => ta.Type == 4).ToList();

                if (tarShift.StartClockID != null)
                {
                    // GenerateViewModelsForEmployee clears saved IDs whose punch is missing, so
                    // each ID here names a punch in cioShift.
                    viewModel.ClockedStart = Convert.ToInt16((cioShift.First(c => c.ClockInOutID == tarShift.StartClockID.Value).Clock - date).TotalMinutes);
                    cioShift.Remove(cioShift.First(c => c.ClockInOutID == tarShift.StartClockID.Value));
                }

                if (tarShift.EndClockID != null)
                {
                    viewModel.ClockedEnd = Convert.ToInt16((cioShift.First(c => c.ClockInOutID == tarShift.EndClockID.Value).Clock - date).TotalMinutes);
                    cioShift.Remove(cioShift.First(c => c.ClockInOutID == tarShift.EndClockID.Value));
                }

                if (tarShift.AdditionalClockIDs != null && tarShift.AdditionalClockIDs.Count > 0)
                {
                    // Punches the record lists as additional are taken out so automatic break
                    // matching below cannot claim them.
                    cioShift = cioShift.Except(cioShift.Where(c => tarShift.AdditionalClockIDs.Contains(c.ClockInOutID))).ToList();
                }

                if (tarShift.MergedShiftsStarts.Count > 0)
                {
                    viewModel.mergedShifts = mergedShiftsString;
                }
                if (tarShift.ReallocatedShift != null && tarShift.ReallocatedShift.Count > 0)
                {
                    viewModel.ReallocatedShift = tarShift.ReallocatedShift;
                    viewModel.IsReallocated = true;
                }
            }
            else if (scheduledShift != null && scheduledShift.Count > 0)
            {
                viewModel.ScheduledStart = Convert.ToInt16(scheduledShift.First().Start.TotalMinutes);
                viewModel.ScheduledEnd = Convert.ToInt16(scheduledShift.Last().End.TotalMinutes);
                viewModel.EmployeeID = scheduledShift.First().EmployeeID;
                viewModel.DateTime = date.AddMinutes(viewModel.ScheduledStart.Value);
                scheduledBreaks = scheduledShift.Where(ea => activityBreaks.Contains(ea.ActivityID)).ToList();
                scheduledAbsents = scheduledShift.Where(ea => activityAbsent.Contains(ea.ActivityID)).ToList();
                // Schedule without saved record. When the punch count is exactly two per scheduled
                // break plus two, the first and last punches become start and end and the middle
                // ones are left for breaks: one break and punches 478, 720, 750, 1022 gives start
                // 478 and end 1022.
                if (cioShift != null && cioShift.Count > 0)
                {
                    if (scheduledBreaks.Count * 2 + 2 == viewModel.CioShift.Count)
                    {
                        viewModel.ClockedStart = Convert.ToInt16((cioShift.First().Clock - date).TotalMinutes);
                        cioShift.Remove(cioShift.First());
                        viewModel.ClockedEnd = Convert.ToInt16((cioShift.Last().Clock - date).TotalMinutes);
                        cioShift.Remove(cioShift.Last());
                    }
                    else
                    {
                        // Otherwise the start is the punch nearest the scheduled start within
                        // zone.TAInterval minutes; with scheduled 480 to 1020, interval 60 and
                        // punches 470, 700, 1030, start becomes 470.
                        var cio = cioShift.OrderBy(c => Math.Abs((c.Clock - date).TotalMinutes - viewModel.ScheduledStart.Value)).FirstOrDefault(c => Math.Abs((c.Clock - date).TotalMinutes - viewModel.ScheduledStart.Value) <= taInterval);
                        if (cio != null)
                        {
                            viewModel.ClockedStart = Convert.ToInt16((cio.Clock - date).TotalMinutes);
                            // Punches at or before the chosen start are discarded from the
                            // remainder, so they cannot become the end or a break punch.
                            cioShift = cioShift.Except(cioShift.Where(c => c.Clock <= cio.Clock)).OrderBy(c => c.Clock).ToList();
                        }
                        cio = cioShift.OrderBy(c => Math.Abs((c.Clock - date).TotalMinutes - viewModel.ScheduledEnd.Value)).FirstOrDefault(c => Math.Abs((c.Clock - date).TotalMinutes - viewModel.ScheduledEnd.Value) <= taInterval);
                        if (cio != null)
                        {
                            viewModel.ClockedEnd = Convert.ToInt16((cio.Clock - date).TotalMinutes);
                            // Likewise punches at or after the chosen end are discarded, leaving
                            // only punches inside the shift for breaks.
                            cioShift = cioShift.Except(cioShift.Where(c => c.Clock >= cio.Clock)).OrderBy(c => c.Clock).ToList();
                        }
                    }
                }
            }
            else if (cioShift != null && cioShift.Count > 0)
            {
                // Punches alone: the first is the start and, if more remain, the last is the end.
                // The cast truncates fractional minutes, while Convert.ToInt16 elsewhere rounds.
                viewModel.EmployeeID = cioShift.First().EmployeeID;
                viewModel.ActivityID = cioShift.First().ActivityID;
                viewModel.ClockedStart = (short)(cioShift.First().Clock - date).TotalMinutes;
                cioShift.Remove(cioShift.First());
                if (cioShift.Count > 0)
                {
                    viewModel.ClockedEnd = (short)(cioShift.Last().Clock - date).TotalMinutes;
                    cioShift.Remove(cioShift.Last());
                }
                viewModel.DateTime = date.AddMinutes(viewModel.ClockedStart.Value);
            }

            // Auto-reconciled employees take scheduled times wherever nothing was reconciled yet.
            if (TAUtility.IsAutoReconcile(employee, EmployeeStatuses, zone))
            {
                if (viewModel.ScheduledStart != null && viewModel.Start == null)
                {
                    viewModel.Start = viewModel.ScheduledStart;
                }
                if (viewModel.ScheduledEnd != null && viewModel.End == null)
                {
                    viewModel.End = viewModel.ScheduledEnd;
                }
            }

            // A shift start within the grace period is reconciled to the scheduled value, not the
            // clocked one: grace 5, scheduled 540, clocked 543 gives Start 540.
            if (viewModel.ScheduledStart != null && viewModel.ClockedStart != null && viewModel.Start == null)
            {
                if (Math.Abs(viewModel.ScheduledStart.Value - viewModel.ClockedStart.Value) <= zone.TAGracePeriod)
                {
                    viewModel.Start = viewModel.ScheduledStart.Value;
                }
            }

            // Matching is decided separately from whether Start was already set, so saved or
            // auto-filled times still get a correct StartMatches.
            if (viewModel.ScheduledStart != null && viewModel.ClockedStart != null)
            {
                if (Math.Abs(viewModel.ScheduledStart.Value - viewModel.ClockedStart.Value) <= zone.TAGracePeriod)
                {
                    viewModel.StartMatches = true;
                }
            }

            if (viewModel.ScheduledEnd != null && viewModel.ClockedEnd != null && viewModel.End == null)
            {
                if (Math.Abs(viewModel.ScheduledEnd.Value - viewModel.ClockedEnd.Value) <= zone.TAGracePeriod)
                {
                    viewModel.End = viewModel.ScheduledEnd.Value;
                }
            }

            if (viewModel.ScheduledEnd != null && viewModel.ClockedEnd != null)
            {
                if (Math.Abs(viewModel.ScheduledEnd.Value - viewModel.ClockedEnd.Value) <= zone.TAGracePeriod)
                {
                    viewModel.EndMatches = true;
                }
            }

            if (viewModel.ScheduledPaid != null && viewModel.ClockedPaid != null && viewModel.Paid == null)
            {
                if (viewModel.ScheduledPaid.Value == viewModel.ClockedPaid.Value)
                {
                    viewModel.Paid = viewModel.ScheduledPaid.Value;
                }
            }

            // Both lists are created before the break and absent passes and before
            // CalculateReason, which reads them.
            viewModel.Breaks = new List<TAViewModel>();
            viewModel.AbsentParts = new List<TAViewModel>();

            // With breaks ignored no break rows are made and break punches stay in
            // AdditionalClocks.
            if (!zone.TAIgnoreBreaks)
            {
                int breakCount = 0;
                // Saved breaks look for their scheduled break by reconciled start, then by
                // reconciled end, then by the stored scheduled start and end together; a matched
                // scheduled break is removed so it is neither reused nor turned into an extra
                // break later.
                for (int i = 0; i < taBreaks.Count; i++)
                {
                    var vmBreak = new TAViewModel(date, zone);
                    vmBreak.Start = taBreaks[i].Start;
                    vmBreak.End = taBreaks[i].End;
                    vmBreak.OriginalScheduledStart = taBreaks[i].ScheduledStart;
                    vmBreak.OriginalScheduledEnd = taBreaks[i].ScheduledEnd;
                    vmBreak.TaShift = new List<TAItem>();
                    vmBreak.TaShift.Add(taBreaks[i]);

                    // Type 3 leaves paid undecided; otherwise Type 2 means paid and Type 1 unpaid.
                    if (taBreaks[i].Type == 3)
                    {
                        vmBreak.Paid = null;
                    }
                    else
                    {
                        vmBreak.Paid = taBreaks[i].Type == 2;
                    }
                    var scheduledBreak = (EmployeeActivity)null;
                    // A start of 0 is treated as unset, so cleared breaks are matched only through
                    // their stored schedule.
                    if (taBreaks[i].Start != null && taBreaks[i].Start != 0)
                    {
                        scheduledBreak = scheduledBreaks.FirstOrDefault(ea => Convert.ToInt16(ea.Start.TotalMinutes) == taBreaks[i].Start.Value);
                    }

                    if (scheduledBreak == null)
                    {
                        if (taBreaks[i].End != null && taBreaks[i].End != 0)
                        {
                            scheduledBreak = scheduledBreaks.FirstOrDefault(ea => Convert.ToInt16(ea.End.TotalMinutes) == taBreaks[i].End.Value);
                        }
                    }

                    if (scheduledBreak == null)
                    {
                        if (taBreaks[i].ScheduledStart != null && taBreaks[i].ScheduledEnd != null)
                        {
                            scheduledBreak = scheduledBreaks.FirstOrDefault(ea => Convert.ToInt16(ea.Start.TotalMinutes) == taBreaks[i].ScheduledStart.Value && Convert.ToInt16(ea.End.TotalMinutes) == taBreaks[i].ScheduledEnd.Value);
                        }
                    }

                    if (scheduledBreak != null)
                    {
                        scheduledBreaks.Remove(scheduledBreak);
                        vmBreak.ScheduledStart = Convert.ToInt16(scheduledBreak.Start.TotalMinutes);
                        vmBreak.ScheduledEnd = Convert.ToInt16(scheduledBreak.End.TotalMinutes);
                        // The scheduled break's activity must exist in Activities with Paid set,
                        // or this throws.
                        vmBreak.ScheduledPaid = Activities.First(a => a.ActivityID == scheduledBreak.ActivityID).Paid.Value;
                    }


                    if (taBreaks[i].StartClockID != null)
                    {
                        vmBreak.ClockedStart = Convert.ToInt16((cioShift.First(c => c.ClockInOutID == taBreaks[i].StartClockID.Value).Clock - date).TotalMinutes);
                        cioShift.Remove(cioShift.First(c => c.ClockInOutID == taBreaks[i].StartClockID.Value));
                    }

                    if (taBreaks[i].EndClockID != null)
                    {
                        vmBreak.ClockedEnd = Convert.ToInt16((cioShift.First(c => c.ClockInOutID == taBreaks[i].EndClockID.Value).Clock - date).TotalMinutes);
                        cioShift.Remove(cioShift.First(c => c.ClockInOutID == taBreaks[i].EndClockID.Value));
                    }

                    // Clocked paid mirrors scheduled paid, so the paid comparison later agrees
                    // whenever the scheduled value is known.
                    vmBreak.ClockedPaid = vmBreak.ScheduledPaid;

                    if (vmBreak.Start != null)
                    {
                        vmBreak.DateTime = date.AddMinutes(vmBreak.Start.Value);
                    }
                    else if (vmBreak.ScheduledStart != null)
                    {
                        vmBreak.DateTime = date.AddMinutes(vmBreak.ScheduledStart.Value);
                    }
                    else if (vmBreak.ClockedStart != null)
                    {
                        vmBreak.DateTime = date.AddMinutes(vmBreak.ClockedStart.Value);
                    }

                    // Counts saved and scheduled breaks so that free-punch breaks below fill only
                    // up to two.
                    breakCount++;
                    viewModel.Breaks.Add(vmBreak);
                }

                if (scheduledBreaks.Count > 0)
                {
                    for (int i = 0; i < scheduledBreaks.Count; i++)
                    {
                        var vmBreak = new TAViewModel(date, zone);
                        vmBreak.ScheduledStart = Convert.ToInt16(scheduledBreaks[i].Start.TotalMinutes);
                        vmBreak.ScheduledEnd = Convert.ToInt16(scheduledBreaks[i].End.TotalMinutes);
                        vmBreak.ScheduledPaid = Activities.First(a => a.ActivityID == scheduledBreaks[i].ActivityID).Paid.Value;
                        vmBreak.ClockedPaid = vmBreak.ScheduledPaid;
                        vmBreak.DateTime = date.AddMinutes(vmBreak.ScheduledStart.Value);
                        // Unreconciled scheduled breaks take the remaining punches in pairs, in
                        // order, when there are exactly two per break still to match. Otherwise each takes the
                        // nearest punches within TAInterval, and reversed in and out times are
                        // swapped.
                        if ((scheduledBreaks.Count - i) * 2 == cioShift.Count)
                        {
                            // The left side counts scheduled breaks still to handle, since none
                            // are removed in this loop; two breaks and four punches pair 1-2 and
                            // 3-4.
                            vmBreak.ClockedStart = Convert.ToInt16((cioShift.First().Clock - date).TotalMinutes);
                            cioShift.Remove(cioShift.First());
                            vmBreak.ClockedEnd = Convert.ToInt16((cioShift.First().Clock - date).TotalMinutes);
                            cioShift.Remove(cioShift.First());
                        }
                        else
                        {
                            // Only punches within zone.TAInterval of the scheduled time qualify,
                            // nearest first.
                            var cio = cioShift.Where(c => Math.Abs((c.Clock - date).TotalMinutes - vmBreak.ScheduledStart.Value) <= taInterval)
                                .OrderBy(c => Math.Abs((c.Clock - date).TotalMinutes - vmBreak.ScheduledStart.Value)).FirstOrDefault();
                            if (cio != null)
                            {
                                vmBreak.ClockedStart = Convert.ToInt16((cio.Clock - date).TotalMinutes);
                                cioShift.Remove(cio);
                            }
                            cio = cioShift.Where(c => Math.Abs((c.Clock - date).TotalMinutes - vmBreak.ScheduledEnd.Value) <= taInterval)
                                .OrderBy(c => Math.Abs((c.Clock - date).TotalMinutes - vmBreak.ScheduledEnd.Value)).FirstOrDefault();
                            if (cio != null)
                            {
                                vmBreak.ClockedEnd = Convert.ToInt16((cio.Clock - date).TotalMinutes);
                                cioShift.Remove(cio);
                            }
                            if (vmBreak.ClockedStart != null && vmBreak.ClockedEnd != null && vmBreak.ClockedStart.Value > vmBreak.ClockedEnd.Value)
                            {
                                var t = vmBreak.ClockedStart.Value;
                                vmBreak.ClockedStart = vmBreak.ClockedEnd;
                                vmBreak.ClockedEnd = t;
                            }
                        }
                        breakCount++;
                        viewModel.Breaks.Add(vmBreak);
                    }
                }

                // With fewer than two breaks, remaining punches become up to 2 - breakCount
                // unscheduled breaks, paired in order; an odd last punch gives a break with only
                // ClockedStart.
                if (breakCount < 2 && cioShift.Count > 0)
                {
                    for (int j = 0; j < 2 - breakCount; j++)
                    {
                        if (cioShift.Count > 0)
                        {
                            TAViewModel vmBreak = new TAViewModel(date, zone);
                            // DateTime is the punch's business-day date at midnight, not the punch
                            // time; BusinessDayStart 300 maps a 02:00 punch to the previous day.
                            // These breaks therefore sort before breaks carrying real times.
                            vmBreak.DateTime = cioShift.First().Clock.AddMinutes(-SystemOptions.BusinessDayStart).Date;
                            vmBreak.ClockedStart = Convert.ToInt16((cioShift.First().Clock - date).TotalMinutes);
                            cioShift.Remove(cioShift.First());
                            if (cioShift.Count > 0)
                            {
                                vmBreak.ClockedEnd = Convert.ToInt16((cioShift.First().Clock - date).TotalMinutes);
                                cioShift.Remove(cioShift.First());
                            }
                            viewModel.Breaks.Add(vmBreak);
                        }
                    }
                }


                // The steps below run in order per break: auto-reconcile, auto-accept unpaid,
                // grace-period fill, match flags, then paid. A Start filled by an earlier step
                // skips the later grace fill, which only acts on null.
                foreach (TAViewModel taBreak in viewModel.Breaks)
                {
                    if (TAUtility.IsAutoReconcile(employee, EmployeeStatuses, zone))
                    {
                        if (taBreak.ScheduledStart != null && taBreak.Start == null)
                        {
                            taBreak.Start = taBreak.ScheduledStart;
                        }
                        if (taBreak.ScheduledEnd != null && taBreak.End == null)
                        {
                            taBreak.End = taBreak.ScheduledEnd;
                        }
                        if (taBreak.ScheduledPaid != null && taBreak.Paid == null)
                        {
                            taBreak.Paid = taBreak.ScheduledPaid;
                        }
                    }

                    // Scheduled unpaid breaks are accepted as scheduled and forced unpaid when the
                    // zone allows it.
                    if (zone.AutoAcceptUnpaidBreaks)
                    {
                        if (taBreak.ScheduledPaid != null)
                        {
                            if (!taBreak.ScheduledPaid.Value)
                            {
                                if (taBreak.ScheduledStart != null && taBreak.Start == null)
                                {
                                    taBreak.Start = taBreak.ScheduledStart.Value;
                                }
                                if (taBreak.ScheduledEnd != null && taBreak.End == null)
                                {
                                    taBreak.End = taBreak.ScheduledEnd.Value;
                                }
                                taBreak.Paid = false;
                            }
                        }
                    }

                    if (taBreak.ScheduledStart != null && taBreak.ClockedStart != null && taBreak.Start == null)
                    {
                        if (Math.Abs(taBreak.ScheduledStart.Value - taBreak.ClockedStart.Value) <= zone.TAGracePeriod)
                        {
                            // Unlike the shift start, a break start within grace may keep the
                            // clocked value, depending on the zone.
                            if (zone.TAAcceptClockWithinGracePeriod)
                            {
                                taBreak.Start = taBreak.ClockedStart.Value;
                            }
                            else
                            {
                                taBreak.Start = taBreak.ScheduledStart.Value;
                            }
                        }
                    }

                    if (taBreak.ScheduledStart != null && taBreak.ClockedStart != null)
                    {
                        if (Math.Abs(taBreak.ScheduledStart.Value - taBreak.ClockedStart.Value) <= zone.TAGracePeriod)
                        {
                            taBreak.StartMatches = true;
                        }
                    }

                    if (taBreak.ScheduledEnd != null && taBreak.ClockedEnd != null && taBreak.End == null)
                    {
                        if (Math.Abs(taBreak.ScheduledEnd.Value - taBreak.ClockedEnd.Value) <= zone.TAGracePeriod)
                        {
                            if (zone.TAAcceptClockWithinGracePeriod)
                            {
                                taBreak.End = taBreak.ClockedEnd.Value;
                            }
                            else
                            {
                                taBreak.End = taBreak.ScheduledEnd.Value;
                            }
                        }
                    }

                    if (taBreak.ScheduledEnd != null && taBreak.ClockedEnd != null)
                    {
                        if (Math.Abs(taBreak.ScheduledEnd.Value - taBreak.ClockedEnd.Value) <= zone.TAGracePeriod)
                        {
                            taBreak.EndMatches = true;
                        }
                    }

                    // With paid breaks shown, paid is decided only when scheduled and clocked
                    // agree; otherwise conversion forces every break unpaid, overriding earlier
                    // values, or else the scheduled flag fills an undecided break.
                    if (zone.TAShowPaidBreak)
                    {
                        if (taBreak.ScheduledPaid != null && taBreak.ClockedPaid != null && taBreak.Paid == null)
                        {
                            if (taBreak.ScheduledPaid.Value == taBreak.ClockedPaid.Value)
                            {
                                taBreak.Paid = taBreak.ScheduledPaid.Value;
                            }
                        }
                    }
                    else if (zone.TAConvertToUnpaidBreak)
                    {
                        taBreak.Paid = false;
                    }
                    else
                    {
                        if (taBreak.ScheduledPaid != null && taBreak.Paid == null)
                        {
                            taBreak.Paid = taBreak.ScheduledPaid.Value;
                        }
                    }
                }

            }

            // Saved absent records find their scheduled absence by reconciled start (non-zero),
            // then by stored scheduled start; matched absences are removed so the unsaved pass
            // below skips them.
            for (int i = 0; i < taAbsents.Count; i++)
            {
                var viewModelAbsent = new TAViewModel(date, zone);
                viewModelAbsent.Start = taAbsents[i].Start;
                viewModelAbsent.End = taAbsents[i].End;
                viewModelAbsent.OriginalScheduledStart = taAbsents[i].ScheduledStart;
                viewModelAbsent.OriginalScheduledEnd = taAbsents[i].ScheduledEnd;

                var absentEmployeeActivity = (EmployeeActivity)null;
                if (taAbsents[i].Start != null && taAbsents[i].Start != 0)
                {
                    absentEmployeeActivity = scheduledAbsents.FirstOrDefault(ea => Convert.ToInt16(ea.Start.TotalMinutes) == taAbsents[i].Start.Value);
                }

                if (absentEmployeeActivity == null)
                {
                    if (taAbsents[i].ScheduledStart != null)
                    {
                        absentEmployeeActivity = scheduledAbsents.FirstOrDefault(ea => Convert.ToInt16(ea.Start.TotalMinutes) == taAbsents[i].ScheduledStart.Value);
                    }
                }

                if (absentEmployeeActivity != null)
                {
                    scheduledAbsents.Remove(absentEmployeeActivity);
                    if (viewModelAbsent.ScheduledShift == null)
                    {
                        viewModelAbsent.ScheduledShift = new List<EmployeeActivity>();
                    }
                    viewModelAbsent.ScheduledShift.Add(absentEmployeeActivity);
                    viewModelAbsent.ScheduledStart = Convert.ToInt16(absentEmployeeActivity.Start.TotalMinutes);
                    viewModelAbsent.ScheduledEnd = Convert.ToInt16(absentEmployeeActivity.End.TotalMinutes);
                    var activity = Activities.FirstOrDefault(a => a.ActivityID == absentEmployeeActivity.ActivityID);
                    if (activity != null)
                    {
                        viewModelAbsent.paidAbsentActivitiesString = activity.Name;
                        viewModelAbsent.absentActivityID = activity.ActivityID;
                    }
                }

                if (viewModelAbsent.Start != null)
                {
                    viewModelAbsent.DateTime = date.AddMinutes(viewModelAbsent.Start.Value);
                }
                else if (viewModelAbsent.ScheduledStart != null)
                {
                    viewModelAbsent.DateTime = date.AddMinutes(viewModelAbsent.ScheduledStart.Value);
                }
                else if (viewModelAbsent.ClockedStart != null)
                {
                    viewModelAbsent.DateTime = date.AddMinutes(viewModelAbsent.ClockedStart.Value);
                }

                // A 0 to 0 absent part with no matched activity is dropped rather than listed.
                if (viewModelAbsent.Start != null && viewModelAbsent.Start.Value == 0 && viewModelAbsent.End != null && viewModelAbsent.End.Value == 0 && viewModelAbsent.absentActivityID == -1)
                {
                    viewModelAbsent = null;
                }
                else
                {
                    viewModel.AbsentParts.Add(viewModelAbsent);
                }
            }

            // Scheduled absences without a saved record each become an absent part with
            // schedule-only times.
            for (int i = 0; i < scheduledAbsents.Count; i++)
            {
                var vmAbsent = new TAViewModel(date, zone);
                vmAbsent.ScheduledStart = Convert.ToInt16(scheduledAbsents[i].Start.TotalMinutes);
                vmAbsent.ScheduledEnd = Convert.ToInt16(scheduledAbsents[i].End.TotalMinutes);
                vmAbsent.DateTime = date.AddMinutes(vmAbsent.ScheduledStart.Value);
                var activity = Activities.FirstOrDefault(a => a.ActivityID == scheduledAbsents[i].ActivityID);
                if (activity != null)
                {
                    vmAbsent.paidAbsentActivitiesString = activity.Name;
                    vmAbsent.absentActivityID = activity.ActivityID;
                }
                if (vmAbsent.ScheduledShift == null)
                {
                    vmAbsent.ScheduledShift = new List<EmployeeActivity>();
                }
                vmAbsent.ScheduledShift.Add(scheduledAbsents[i]);
                viewModel.AbsentParts.Add(vmAbsent);
            }


            foreach (TAViewModel vmAbs in viewModel.AbsentParts)
            {
                if (TAUtility.IsAutoReconcile(employee, EmployeeStatuses, zone))
                {
                    if (vmAbs.ScheduledStart != null && vmAbs.Start == null)
                    {
                        vmAbs.Start = vmAbs.ScheduledStart;
                    }
                    if (vmAbs.ScheduledEnd != null && vmAbs.End == null)
                    {
                        vmAbs.End = vmAbs.ScheduledEnd;
                    }
                    if (vmAbs.ScheduledPaid != null && vmAbs.Paid == null)
                    {
                        vmAbs.Paid = vmAbs.ScheduledPaid;
                    }
                }
            }


            // When the whole shift is paid absent, the flag and the activity names are frozen in
            // the backing fields and the absent parts are dropped, since the shift itself shows
            // the absence.
            if (viewModel.IsPaidAbsent)
            {
                viewModel.isPaidAbsent = viewModel.IsPaidAbsent;
                viewModel.AbsentParts.Clear();
                viewModel.paidAbsentActivitiesString = viewModel.PaidAbsentActivitiesString;
            }
            // Breaks and parts are ordered by DateTime for display and for IsException iteration.
            viewModel.Breaks = viewModel.Breaks.OrderBy(br => br.DateTime).ToList();
            viewModel.AbsentParts = viewModel.AbsentParts.OrderBy(ap => ap.DateTime).ToList();

            if (viewModel.ScheduledStart != null && viewModel.ScheduledEnd != null) // Remove null shift
            {
                if (viewModel.ClockedStart == null && viewModel.ClockedEnd == null)
                {
                    // A schedule is present here, because ScheduledStart is only set from one.
                    if (viewModel.ScheduledShift.Count == 1)
                    {
                        var activity = Activities.First(a => a.ActivityID == viewModel.ScheduledShift.First().ActivityID);
                        // A punch-less shift of one activity that is on-call or not shown in TA
                        // produces no row.
                        if (activity.Code == "ONCALL" || !activity.IsInTA)
                        {
                            viewModel = null;
                        }
                    }
                }
            }
            if (viewModel == null)
            {
                return null;
            }
            viewModel.MealPenalty = zone.MealPenalty;
            viewModel.MealWaiver = employee.MealWaiver != null ? employee.MealWaiver.Value : false;
            viewModel.HourlyEmployee = employee.PayTypeID == PayrollTypes.Hourly;
            // Whatever punches were not assigned to start, end or breaks.
            viewModel.AdditionalClocks = cioShift;
            viewModel.MergedShifts = mergedShiftsString;
            // Reasons need the finished breaks, absent parts and match flags, so they are computed
            // last, before paid minutes.
            viewModel.CalculateReason(zone.TAGracePeriod);
            viewModel.CalculateScheduledPaid(Activities);

            return viewModel;
        }

        /// <summary>
        /// Keeps punches at exactly the start of this business day when they belong to today rather
        /// than yesterday. Only paid, present activities count; schedule.Days is indexed by day of
        /// week. A punch stays when the employee works today and either did not work yesterday or
        /// today's first activity starts closer to the boundary than yesterday's last ends.
        /// BusinessDayStart 300, yesterday ending 1380 and today starting 360: 360 - 300 = 60 is
        /// less than 1440 + 300 - 1380 = 360, so it stays.
        /// </summary>
        private static ClockInOut[] GetLeftMidnightShifts(ClockInOut[] leftMidnightClocks, DateTime date, Schedule schedule)
        {
            List<ClockInOut> validLeftMidnightShifts = new List<ClockInOut>();
            var dayOfWeek = (byte)date.DayOfWeek;
            List<EmployeeActivity> prevSchLastAct = new List<EmployeeActivity>();
            List<EmployeeActivity> schFirstAct;

            // On the first day of the week the previous day is not consulted, so any employee
            // working today keeps the punch.
            if (dayOfWeek != (byte)SystemOptions.FirstDayOfWeek)
            {
                var prevDayOfWeek = (dayOfWeek + 6) % 7;
                prevSchLastAct = schedule.Days[prevDayOfWeek]
                    .Where(ea => {
                        var a = Activities.FirstOrDefault(aa => aa.ActivityID == ea.ActivityID);
                        if (a != null)
                        {
                            if (a.Paid != null && a.Paid.Value && a.Present != null)
                            {
                                return a.Present.Value;
                            }
                        }
                        return false;
                        })
                    .OrderBy(ea => ea.EmployeeID).ThenBy(ea => ea.Start)
                    .ToList();
            }
            else
            {
                prevSchLastAct = new List<EmployeeActivity>();
            }

            schFirstAct = schedule.Days[dayOfWeek]
                .Where(ea => {
                    var a = Activities.FirstOrDefault(aa => aa.ActivityID == ea.ActivityID);
                    if (a != null)
                    {
                        if (a.Paid != null && a.Paid.Value && a.Present != null)
                        {
                            return a.Present.Value;
                        }
                    }
                    return false;
                })
                .OrderBy(ea => ea.EmployeeID).ThenBy(ea => ea.Start)
                .ToList();



            for (var i = 0; i < leftMidnightClocks.Length; i++)
            {
                ClockInOut clock = leftMidnightClocks[i];
                // Activities are sorted by employee then start, so LastOrDefault picks the
                // latest-starting activity of the previous day and FirstOrDefault the earliest of
                // today.
                var prevSchEmpLastAct = prevSchLastAct.LastOrDefault(ea => ea.EmployeeID == clock.EmployeeID);
                var thisSchEmpFirstAct = schFirstAct.FirstOrDefault(ea => ea.EmployeeID == clock.EmployeeID);
                // An employee with no activity today loses the punch here; GetRightMidnightShifts
                // of the previous day keeps such punches.
                if (prevSchEmpLastAct == null && thisSchEmpFirstAct != null) // no prevSch => this should be a clock for thisSch/thisDay, add it
                {
                    validLeftMidnightShifts.Add(clock);
                }
                else if (prevSchEmpLastAct != null && thisSchEmpFirstAct != null)
                {
                    var diff = 24 * 60 + SystemOptions.BusinessDayStart - prevSchEmpLastAct.End.TotalMinutes;
                    if (thisSchEmpFirstAct.Start.TotalMinutes - SystemOptions.BusinessDayStart < diff)
                    {
                        validLeftMidnightShifts.Add(clock);
                    }
                }
            }

            return validLeftMidnightShifts.ToArray();
        }

        /// <summary>
        /// Keeps punches at exactly the start of the next business day when they belong to today.
        /// They stay when the employee has no activity tomorrow, or when today's last activity ends
        /// at least as close to the boundary as tomorrow's first starts. A tie is kept here, while
        /// the strict test in GetLeftMidnightShifts rejects it on the next day, so each boundary
        /// punch goes to one day.
        /// </summary>
        private static ClockInOut[] GetRightMidnightShifts(ClockInOut[] rightMidnightClocks, DateTime date, Schedule schedule)
        {
            List<ClockInOut> validRightMidnightShifts = new List<ClockInOut>();
            var dayOfWeek = (byte)date.DayOfWeek;
            List<EmployeeActivity> nextSchFirstAct = new List<EmployeeActivity>();
            EmployeeActivity[] schLastAct;

            // On the last day of the week the next day is not consulted, so every such punch
            // stays.
            if (dayOfWeek != (((int)SystemOptions.FirstDayOfWeek + 6) % 7))
            {
                int nextDayOfWeek = (dayOfWeek + 1) % 7;
                nextSchFirstAct = schedule.Days[nextDayOfWeek]
                    .Where(ea => {
                        var a = Activities.FirstOrDefault(aa => aa.ActivityID == ea.ActivityID);
                        if (a != null)
                        {
                            if (a.Paid != null && a.Paid.Value && a.Present != null)
                            {
                                return a.Present.Value;
                            }
                        }
                        return false;
                    })
                    .OrderBy(ea => ea.EmployeeID).ThenBy(ea => ea.Start).ToList();
            }
            else
            {
                nextSchFirstAct = new List<EmployeeActivity>();
            }

            schLastAct = schedule.Days[dayOfWeek]
                .Where(ea => {
                    var a = Activities.FirstOrDefault(aa => aa.ActivityID == ea.ActivityID);
                    if (a != null)
                    {
                        if (a.Paid != null && a.Paid.Value && a.Present != null)
                        {
                            return a.Present.Value;
                        }
                    }
                    return false;
                })
                .OrderBy(ea => ea.EmployeeID).ThenBy(ea => ea.Start).ToArray();

            for (int i = 0; i < rightMidnightClocks.Length; i++)
            {
                ClockInOut clock = rightMidnightClocks[i];
                var prevSchEmpLastAct = schLastAct.LastOrDefault(ea => ea.EmployeeID == clock.EmployeeID);
                var thisSchEmpFirstAct = nextSchFirstAct.FirstOrDefault(ea => ea.EmployeeID == clock.EmployeeID);

                if (prevSchEmpLastAct == null && thisSchEmpFirstAct == null) // no prevSch => thisSch is empty => this should be a nextSch clock for thisSch/NextDay, add it
                {
                    validRightMidnightShifts.Add(clock);
                }
                else if (prevSchEmpLastAct != null && thisSchEmpFirstAct == null)
                {
                    validRightMidnightShifts.Add(clock);
                }
                else if (prevSchEmpLastAct != null && thisSchEmpFirstAct != null)
                {
                    var diff1 = 24 * 60 + SystemOptions.BusinessDayStart - prevSchEmpLastAct.End.TotalMinutes;
                    var diff2 = thisSchEmpFirstAct.Start.TotalMinutes - SystemOptions.BusinessDayStart;
                    if (diff1 <= diff2)
                    {
                        validRightMidnightShifts.Add(clock);
                    }
                }
            }

            return validRightMidnightShifts.ToArray();
        }

        /// <summary>
        /// Produces the rows for all employees over every business day found in the punches or the
        /// schedule. A punch's business date is its time shifted back by BusinessDayStart, so with
        /// 300 a 03:00 punch belongs to the previous day. Each day takes punches strictly inside
        /// its window plus the filtered boundary punches; rows for today that have not finished yet
        /// are dropped. Rows are sorted by date, employee first and last name, then time.
        /// </summary>
        public static List<TAViewModel> Generate(List<ClockInOut> clocks, List<List<TAItem>> tarShifts, Dictionary<DateTime, List<List<EmployeeActivity>>> scheduledShifts, List<Employee> employees, bool addNameAndNumber, Zone zone, Schedule schedule)
        {
            var dates = new List<DateTime>(clocks.Select(cio => cio.Clock.AddMinutes(-SystemOptions.BusinessDayStart).Date).Distinct().Union(scheduledShifts.Select(shift => shift.Key).Distinct()).OrderBy(date => date));
            List<TAViewModel> viewModels = new List<TAViewModel>();

            foreach (var date in dates)
            {
                DateTime minDateTime = date.AddMinutes(SystemOptions.BusinessDayStart);
                DateTime maxDateTime = minDateTime.AddDays(1);
                // Boundary punches are picked by exact equality with the day's start and end
                // instants; everything strictly between goes in clocksArray.
                var leftMidnightClocks = GetLeftMidnightShifts(clocks.Where(c => minDateTime == c.Clock).ToArray(), date, schedule);
                var rightMidnightClocks = GetRightMidnightShifts(clocks.Where(c => maxDateTime == c.Clock).ToArray(), date, schedule);
                var clocksArray = clocks.Where(c => minDateTime < c.Clock && c.Clock < maxDateTime).ToArray();
                // Union drops duplicates.
                clocksArray = leftMidnightClocks.Union(clocksArray).Union(rightMidnightClocks).ToArray();

                // Employees come from both punches and schedule so that scheduled employees
                // without punches still get rows.
                var employeeIDs = clocksArray.Select(cio => cio.EmployeeID).Distinct().ToList();
                if (scheduledShifts.ContainsKey(date))
                {
                    scheduledShifts[date].ForEach(shift =>
                    {
                        employeeIDs.Add(shift.First().EmployeeID);
                    });
                    employeeIDs = employeeIDs.Distinct().ToList();
                }

                foreach (var employeeID in employeeIDs)
                {
                    // Employees absent from the list are skipped, so the name lookups and the
                    // final sort always find them.
                    if (employees.Count(emp => emp.EmployeeID == employeeID) != 0)
                    {
                        List<List<EmployeeActivity>> scheduledShifts2 = null;
                        // Saved groups are matched through their first record's date and employee
                        // and ordered by Num.
                        List<List<TAItem>> employeeTAShifts = tarShifts.Where(ts => ts.First().Date == date && ts.First().EmployeeID == employeeID).OrderBy(ts => ts.First().Num).ToList();
                        if (scheduledShifts.ContainsKey(date))
                        {
                            scheduledShifts2 = new List<List<EmployeeActivity>>(scheduledShifts[date].Where(shift => shift.First().EmployeeID == employeeID).OrderBy(shift => shift.First().Start));
                        }
                        else
                        {
                            scheduledShifts2 = new List<List<EmployeeActivity>>();
                        }

                        // Fresh lists are passed because GenerateViewModelsForEmployee removes
                        // punches and schedules from them; it may return null, filtered below.
                        viewModels.Add(GenerateViewModelsForEmployee(clocksArray.Where(cio => cio.EmployeeID == employeeID).ToList(), scheduledShifts2, employeeTAShifts, date, employees.First(e => e.EmployeeID == employeeID).SecurityLevel, employees.First(emp => emp.EmployeeID == employeeID), zone));
                    }
                }

            }
            // Current time of day in minutes, compared with the minute offsets of today's rows.
            var time = Convert.ToInt16(System.DateTime.Now.TimeOfDay.TotalMinutes);

            // Null rows go, as do today's rows that are still open: scheduled or clocked end after
            // now, or clocked in with no clock-out and no scheduled end before now. At 14:00 (840)
            // a shift scheduled to end at 1020 is held back. Only the head row is tested; linked
            // second and third shifts stay with it.
            viewModels = viewModels.Except(viewModels.Where(vm => vm == null || (vm.Date == System.DateTime.Today && ((vm.ScheduledEnd != null && vm.ScheduledEnd.Value > time) || (vm.ClockedEnd != null && vm.ClockedEnd.Value > time) || (vm.ClockedStart != null && vm.ClockedEnd == null && (vm.ScheduledEnd == null || vm.ScheduledEnd.Value > time)))))).ToList();
            if (addNameAndNumber)
            {
                viewModels.ForEach(vm =>
                {
                    var emp = employees.First(e => e.EmployeeID == vm.EmployeeID);
                    vm.EmployeeNumber = emp.EmployeeNumber;
                    vm.EmployeeName = emp.FirstName + " " + emp.LastName;
                });
            }
            return viewModels.OrderBy(item => item.Date).ThenBy(item => employees.First(emp => emp.EmployeeID == item.EmployeeID).FirstName).ThenBy(item => employees.First(emp => emp.EmployeeID == item.EmployeeID).LastName).ThenBy(item => item.DateTime).ToList();
        }

        /// <summary>
        /// Folds overlapping rows into currentShift: their punches move to it, their schedules'
        /// starts are recorded, and they are cleared to 0 to 0, unlinked from their punches and
        /// marked merged. A new row is then built by CreateItem from the combined punches and
        /// current schedule without saved records, so punches are reassigned from scratch. Every
        /// saved record of all the rows is returned in TaShiftToRemove. Each overlapping row must
        /// have a scheduled start and end.
        /// </summary>
        public static TAViewModel MergeShifts(TAViewModel currentShift, List<TAViewModel> overlappingShifts, byte securityLevel, Employee employee, Zone zone)
        {
            var taShiftToRemove = new List<TAItem>();
            overlappingShifts.ForEach(vm =>
            {
                currentShift.CioShift.AddRange(vm.CioShift);
                if (vm.ScheduledStart != null)
                {
                    currentShift.mergedShiftsStarts.Add(vm.ScheduledStart.Value);
                }
                vm.CioShift.Clear();
                vm.Start = (short)0;
                vm.End = (short)0;
                if (vm.TaShift != null)
                {
                    // Saved records lose their punch links so those punches are not claimed twice
                    // once they move to the current shift.
                    vm.TaShift.ForEach(tas => { if (tas.AdditionalClockIDs != null) { tas.AdditionalClockIDs.Clear(); } tas.StartClockID = null; tas.EndClockID = null; });
                }
                vm.ClockedStart = null;
                vm.ClockedEnd = null;
                vm.IsMerged = true;
                // Breaks of absorbed rows become cleared unpaid parts; setting the backing fields
                // avoids the End getter's end-of-day remap.
                vm.Breaks.ForEach(br =>
                {
                    br.start = (short)0;
                    br.end = (short)0;
                    br.ClockedStart = null;
                    br.ClockedEnd = null;
                    br.Paid = false;
                });
                // Appends raw minute values, such as ", 600 - 900", after the current text.
                currentShift.mergedShifts = currentShift.mergedShifts + ", " + vm.ScheduledStart.Value.ToString() + " - " + vm.ScheduledEnd.Value.ToString();
                if (vm.Start != null && vm.End != null)
                {
                    currentShift.mergedShifts = currentShift.mergedShifts + " (" + vm.Start.Value.ToString() + " - " + vm.End.Value.ToString() + ") ";
                }
                if (vm.TaShift != null)
                {
                    taShiftToRemove.AddRange(vm.TaShift);
                }
            });
            // Punches are reordered by time because CreateItem's pairing logic takes them in
            // order.
            currentShift.CioShift = currentShift.CioShift.OrderBy(c => c.Clock).ToList();
            // Drops the first ", "; starting from empty text, ", 600 - 900" becomes "600 - 900".
            currentShift.mergedShifts = currentShift.mergedShifts.Substring(2);
            var tmpVm = CreateItem(currentShift.CioShift, currentShift.ScheduledShift, null, currentShift.Date, securityLevel, currentShift.mergedShifts, employee, zone);
            // The rebuilt row keeps the current shift's reconciled times, since CreateItem without
            // saved records only fills them from schedule and grace rules.
            tmpVm.Start = currentShift.Start;
            tmpVm.End = currentShift.End;
            if (currentShift.TaShift != null)
            {
                taShiftToRemove.AddRange(currentShift.TaShift);
            }
            tmpVm.TaShiftToRemove = taShiftToRemove;
            return tmpVm;
        }

        /// <summary>
        /// Replaces EmployeeDecision with a new object and copies the saved decision's ID,
        /// reconciliation ID, status and comment; without a saved decision the new object keeps its
        /// defaults.
        /// </summary>
        public void UpdateEmployeeDecision()
        {
            EmployeeDecision = new TAEmployeeDecision();

            if (TaItem != null && TaItem.EmployeeDecision != null)
            {
                EmployeeDecision.TAEmployeeDecisionID = TaItem.EmployeeDecision.TAEmployeeDecisionID;
                EmployeeDecision.TAReconciliationID = TaItem.EmployeeDecision.TAReconciliationID;
                EmployeeDecision.TimeCardStatus = TaItem.EmployeeDecision.TimeCardStatus;
                EmployeeDecision.Comment = TaItem.EmployeeDecision.Comment;
            }
        }
    }
}
