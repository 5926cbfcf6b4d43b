/*
 * Holds one shift exchange item, a given shift with its store, giving employee, business date and
 * state plus an optional taken shift and taker, and provides static rule checks on whether an
 * employee can take such a shift. Most checks come in pairs: the overload taking the item forwards
 * its GivenShift, StoreID and BusinessDate to an overload that works on a raw EmployeeActivity
 * list. No check keeps state. Shift times are TimeSpan offsets from the business date, handled in
 * minutes, and the hour, rest and consecutive-day checks count an activity only when its Activity
 * record, found by ActivityID, is Paid and Present.
 */
using DORLALIA.Services.Foundation.Base.Estate;
using DORLALIA.Services.Foundation.Base.Fiscal;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.Scheduling;
using System;
using System.Collections.Generic;
using System.Linq;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// The T4TS attribute marks the class so that a TypeScript interface can be generated from its
    /// public properties.
    /// </summary>
    [TypeScriptInterface]
    public class ShiftExchangeItem
    {
        private int iD;
        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        private ShiftExchangeType shiftExchangeType;
        public ShiftExchangeType ShiftExchangeType
        {
            get { return shiftExchangeType; }
            set { shiftExchangeType = value; }
        }
        private int storeID;
        public int StoreID
        {
            get { return storeID; }
            set { storeID = value; }
        }

        private string storeCode;
        public string StoreCode
        {
            get { return storeCode; }
            set { storeCode = value; }
        }

        private DateTime givenShiftStartDateTime;
        public DateTime GivenShiftStartDateTime
        {
            get { return givenShiftStartDateTime; }
            set { givenShiftStartDateTime = value; }
        }
        /// <summary>
        /// Activities of the shift being given away. The item-based check overloads pass this list
        /// on, and CanAcceptDepartmentShift reads its first element, so the list must hold at least
        /// one activity there.
        /// </summary>
        private List<EmployeeActivity> givenShift;
        public List<EmployeeActivity> GivenShift
        {
            get { return givenShift; }
            set { givenShift = value; }
        }

        private DateTime? takenShiftStartDateTime;
        public DateTime? TakenShiftStartDateTime
        {
            get { return takenShiftStartDateTime; }
            set { takenShiftStartDateTime = value; }
        }
        /// <summary>
        /// Activities of the shift offered in return. Only the Exchange branch of
        /// CanAcceptDepartmentShift reads it, and it matches these activities against departments
        /// by exact DepartmentID.
        /// </summary>
        private List<EmployeeActivity> takenShift;
        public List<EmployeeActivity> TakenShift
        {
            get { return takenShift; }
            set { takenShift = value; }
        }

        /// <summary>
        /// Null when no taker is set. CanAcceptDepartmentShift then finds no department record for
        /// the taker and builds one with EmployeeID -1.
        /// </summary>
        private int? takenShiftEmployeeID;
        public int? TakenShiftEmployeeID
        {
            get { return takenShiftEmployeeID; }
            set { takenShiftEmployeeID = value; }
        }

        private ShiftExchangeState state;
        public ShiftExchangeState State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// The code treats this value by its sign. IsKeyHolderShift returns false for zero or less,
        /// and CanAcceptDepartmentShift builds the giver's departments from the shift itself when
        /// the value is negative.
        /// </summary>
        private int givenShiftEmployeeID;
        public int GivenShiftEmployeeID
        {
            get { return givenShiftEmployeeID; }
            set { givenShiftEmployeeID = value; }
        }

        /// <summary>
        /// The date the given shift belongs to. The item-based overloads use it to pick the fiscal
        /// week and the neighbouring days, and they compare it with activity BusinessDate values by
        /// exact equality.
        /// </summary>
        private DateTime businessDate;
        public DateTime BusinessDate
        {
            get { return businessDate; }
            set { businessDate = value; }
        }

        private DateTime postedDateTime;
        public DateTime PostedDateTime
        {
            get { return postedDateTime; }
            set { postedDateTime = value; }
        }

        private DateTime takenShiftBusinessDate;
        public DateTime TakenShiftBusinessDate
        {
            get { return takenShiftBusinessDate; }
            set { takenShiftBusinessDate = value; }
        }

        private double costChange;
        public double CostChange
        {
            get { return costChange; }
            set { costChange = value; }
        }

        private bool canBeApproved;
        public bool CanBeApproved
        {
            get { return canBeApproved; }
            set { canBeApproved = value; }
        }

        private bool isForUnavailable;
        public bool IsForUnavailable
        {
            get { return isForUnavailable; }
            set { isForUnavailable = value; }
        }

        private string notes;
        public string Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        public short Year { get; set; }

        public byte Week { get; set; }

        /// <summary>
        /// Sets IsForUnavailable to false, which is also the default for a bool field. The other
        /// fields keep their defaults, so GivenShift and TakenShift start as null.
        /// </summary>
        public ShiftExchangeItem()
        {
            isForUnavailable = false;
        }

        public static bool IsDepartmentQualified(Employee employee, ShiftExchangeItem shift, List<EmployeeDepartment> employeeDepartments)
        {
            return IsDepartmentQualified(employee, shift.givenShift, shift.storeID, employeeDepartments);
        }

        /// <summary>
        /// Returns true only when the shift has at least one activity and every activity with a
        /// DepartmentID lies in the employee's primary or secondary departments. Activities with a
        /// null DepartmentID pass. An empty shift returns false, because departmentMatch starts
        /// false and the loop never runs to change it.
        /// </summary>
        public static bool IsDepartmentQualified(Employee employee, List<EmployeeActivity> shift, int storeID, List<EmployeeDepartment> departments)
        {
            // Falls back to an empty EmployeeDepartment when the employee has no entry in the
            // list. If there are duplicate entries, the first match wins.
            EmployeeDepartment ed = new EmployeeDepartment();
            for (int i = 0; i < departments.Count; i++)
            {
                if (employee.EmployeeID == departments[i].EmployeeID)
                {
                    ed = departments[i];
                    break;
                }
            }

            bool departmentMatch = false;
            // departmentMatch is reset for each activity that has a department, and a failing
            // activity stops the loop at once with false. Example: with primary 4 and secondaries
            // [6], activities in 4, null and 6 give true, while activities in 4 and 9 stop at 9
            // with false.
            for (int i = 0; i < shift.Count; i++)
            {
                if (shift[i].DepartmentID != null)
                {
                    departmentMatch = false;
                    if (shift[i].DepartmentID == ed.PrimaryDepartmentID)
                    {
                        departmentMatch = true;
                    }

                    if (!departmentMatch)
                    {
                        for (int d = 0; d < ed.SecondaryDepartmentIDs.Count; d++)
                        {
                            if (shift[i].DepartmentID == ed.SecondaryDepartmentIDs[d])
                            {
                                departmentMatch = true;
                                break;
                            }
                        }

                        if (!departmentMatch)
                        {
                            departmentMatch = false;
                            break;
                        }
                    }
                }
                else
                {
                    // An activity with no department places no requirement on the employee.
                    departmentMatch = true;
                }
            }


            if (departmentMatch)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsQualified(Employee employee, ShiftExchangeItem shift, List<EmployeeQualification> qualifications, int breakID, int paidBreakID)
        {
            return IsQualified(employee, shift.GivenShift, shift.StoreID, qualifications, breakID, paidBreakID);
        }

        /// <summary>
        /// Collects the activity IDs the employee is qualified for at this store, then requires
        /// every activity of the shift other than the two break activity IDs to be among them. A
        /// shift made only of breaks, or an empty shift, returns true, because All over no items is
        /// true. Example: qualifications {10, 12} with shift activities 10, breakID and 12 give
        /// true; adding activity 15 gives false.
        /// </summary>
        public static bool IsQualified(Employee employee, List<EmployeeActivity> shift, int storeID, List<EmployeeQualification> qualifications, int breakID, int paidBreakID)
        {
            var employeeQualifications = qualifications.Where(q => q.EmployeeID == employee.EmployeeID && q.StoreID == storeID).Select(q => q.ActivityID).ToArray();
            return shift.Where(ea => ea.ActivityID != breakID && ea.ActivityID != paidBreakID).All(ea => employeeQualifications.Contains(ea.ActivityID));
        }

        /// <summary>
        /// At the employee's home store, the KeyStaff flag decides, and null counts as false. At
        /// any other store, the answer comes from the first borrowed period for this employee whose
        /// StartDate to EndDate range, both ends included, holds the business date.
        /// </summary>
        public static bool IsKeyHolder(Employee employee, List<BorrowedPeriod> borrowedPeriods, int storeID, DateTime businessDate)
        {
            if (storeID == employee.StoreID)
            {
                if (employee.KeyStaff.HasValue)
                {
                    return employee.KeyStaff.Value;
                }

                return false;
            }
            else
            {
                // First throws InvalidOperationException when no such period exists, so callers
                // must pass periods that cover every borrowed employee and date they ask about.
                return borrowedPeriods.First(bp => bp.EmployeeID == employee.EmployeeID && bp.StartDate <= businessDate && businessDate <= bp.EndDate).IsKeyHolder;
            }
        }

        /// <summary>
        /// Looks up the giving employee and asks IsKeyHolder at the item's store and date. An ID of
        /// zero or less returns false before the lookup. A positive ID that is absent from the
        /// dictionary makes the indexer throw KeyNotFoundException.
        /// </summary>
        public static bool IsKeyHolderShift(Dictionary<int, Employee> employees, ShiftExchangeItem shift, List<BorrowedPeriod> borrowedPeriods)
        {
            if (shift.GivenShiftEmployeeID <= 0)
            {
                return false;
            }

            return IsKeyHolder(employees[shift.GivenShiftEmployeeID], borrowedPeriods, shift.StoreID, shift.BusinessDate);
        }

        /// <summary>
        /// True when any activity in the list falls on the date, by exact DateTime equality. The
        /// list is not filtered by employee or by activity type here.
        /// </summary>
        public static bool IsAlreadyScheduled(DateTime businessDate, List<EmployeeActivity> schedules)
        {
            return schedules.Any(ea => ea.BusinessDate == businessDate);
        }

        public static bool IsAvailable(Employee employee, ShiftExchangeItem shift, List<EmployeeAvailability> employeesAvailabilities, List<FiscalWeek> fiscalWeeks)
        {
            return IsAvailable(employee, shift.GivenShift, shift.BusinessDate, employeesAvailabilities, fiscalWeeks, shift.StoreID);
        }

        /// <summary>
        /// Finds the fiscal week that holds the business date and reduces the shift to one span,
        /// from its earliest Start to its latest End, in minutes. It keeps only this employee's
        /// availability rows at this store and passes the weekday number (Sunday is 0, as in
        /// DayOfWeek) to the span-based overload. Gaps inside the shift, such as breaks, are
        /// ignored. First throws when no fiscal week covers the date, and Min and Max throw on an
        /// empty shift.
        /// </summary>
        public static bool IsAvailable(Employee employee, List<EmployeeActivity> shift, DateTime businessDate, List<EmployeeAvailability> employeesAvailabilities, List<FiscalWeek> fiscalWeeks, int storeID)
        {
            var businessDateFiscalWeek = fiscalWeeks.First(fw => fw.WeekStartingDate <= businessDate && businessDate <= fw.WeekEndingDate);

            // Convert.ToInt16 rounds the minute total to the nearest whole number and throws
            // OverflowException beyond the short range. For example, a Start of 9:30 becomes 570.
            short shiftStart = Convert.ToInt16(shift.Min(ea => ea.Start).TotalMinutes);
            short shiftEnd = Convert.ToInt16(shift.Max(ea => ea.End).TotalMinutes);

            return IsAvailable(employeesAvailabilities.Where(ea => ea.StoreID == storeID && ea.EmployeeID == employee.EmployeeID).ToList(), shiftStart, shiftEnd, Convert.ToByte(businessDate.DayOfWeek), businessDateFiscalWeek);
        }

        /// <summary>
        /// Splits a span that runs past Constants.EndOfDayInMinutes into a part on the given day
        /// and a part on the next day, and requires both parts to be available. Writing E for that
        /// constant, a span from E - 60 to E + 120 is checked as E - 60 to E on the day and 0 to
        /// 120 on the next day. The same fiscal week is passed for both days.
        /// </summary>
        public static bool IsAvailable(List<EmployeeAvailability> employeeAvailabilities, short shiftStart, short shiftEnd, byte day, FiscalWeek fiscalWeek)
        {
            if (shiftEnd > Constants.EndOfDayInMinutes)
            {
                short firstDayStart = -1;
                short firstDayEnd = -1;
                // A span that starts at or after E lies wholly on the next day, so the first-day
                // part stays marked -1 and is skipped.
                if (shiftStart < Constants.EndOfDayInMinutes)
                {
                    firstDayStart = shiftStart;
                    firstDayEnd = Constants.EndOfDayInMinutes;
                }

                // Math.Max clamps the next-day start to 0 when the shift began on the first day.
                // When the shift began after E, its start is shifted back by E instead.
                short secondDayStart = (short)Math.Max(0, shiftStart - Constants.EndOfDayInMinutes);
                short secondDayEnd = (short)(shiftEnd - Constants.EndOfDayInMinutes);

                if (firstDayStart != -1)
                {
                    // (day + 1) % 7 wraps Saturday (6) round to Sunday (0).
                    return IsAvailableForDay(employeeAvailabilities, firstDayStart, firstDayEnd, day, fiscalWeek) && IsAvailableForDay(employeeAvailabilities, secondDayStart, secondDayEnd, Convert.ToByte((day + 1) % 7), fiscalWeek);
                }
                else
                {
                    return IsAvailableForDay(employeeAvailabilities, secondDayStart, secondDayEnd, Convert.ToByte((day + 1) % 7), fiscalWeek);
                }
            }
            else
            {
                // A span that ends at or before E stays on a single day.
                return IsAvailableForDay(employeeAvailabilities, shiftStart, shiftEnd, day, fiscalWeek);
            }
        }

        /// <summary>
        /// Picks the availability rows for the day and decides whether they cover the whole
        /// start-to-end span in minutes. Rows for the exact fiscal year and week take priority.
        /// Only when none exist are the rows with Year -1 for that weekday used instead.
        /// </summary>
        public static bool IsAvailableForDay(List<EmployeeAvailability> employeeAvailabilities, short start, short end, byte day, FiscalWeek fiscalWeek)
        {
            var employeeAvailabilityForProvidedDay = employeeAvailabilities.Where(ea => ea.Year == fiscalWeek.Year && ea.Week == fiscalWeek.Week && (byte)ea.DayOfWeek == day).ToList();

            if (employeeAvailabilityForProvidedDay.Count == 0)
            {
                employeeAvailabilityForProvidedDay = employeeAvailabilities.Where(ea => ea.Year == -1 && (byte)ea.DayOfWeek == day).ToList();
            }

            // With no row at all, the employee is treated as available.
            if (employeeAvailabilityForProvidedDay.Count == 0)
            {
                return true;
            }
            else if (employeeAvailabilityForProvidedDay.Count == 1)
            {
                // A single row either marks the whole day unavailable or gives one window that
                // must contain the span, with both ends inclusive. Example: a window of 480 to
                // 1020 accepts 540 to 900 but rejects 450 to 900.
                if (employeeAvailabilityForProvidedDay[0].IsUnavailable)
                {
                    return false;
                }
                else
                {
                    if (employeeAvailabilityForProvidedDay[0].Start <= start && end <= employeeAvailabilityForProvidedDay[0].End)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if (employeeAvailabilityForProvidedDay.Count == 2)
            {
                // With two rows, the span must fit wholly inside one of the two windows. A span
                // that crosses the gap between them fails.
                if (employeeAvailabilityForProvidedDay[0].Start <= start && end <= employeeAvailabilityForProvidedDay[0].End)
                {
                    return true;
                }

                if (employeeAvailabilityForProvidedDay[1].Start <= start && end <= employeeAvailabilityForProvidedDay[1].End)
                {
                    return true;
                }

                return false;
            }

            // Three or more rows fall through to here, and the result is true.
            return true;
        }

        public static bool IsMaxShiftLengthOK(Employee employee, ShiftExchangeItem shift, Zone zone, List<Activity> activities)
        {
            return IsMaxShiftLengthOK(employee, shift.GivenShift, zone, activities);
        }

        /// <summary>
        /// Compares the shift's paid working minutes with a cap in minutes: the zone's
        /// MaxHoursPerDay, lowered to the employee's MaxShiftLength when that is set and smaller.
        /// Only activities whose Activity is Paid and Present count, and unknown activity IDs add
        /// nothing. Example: a 10-hour zone and an 8-hour employee give a 480-minute cap; 300 paid,
        /// 30 unpaid break and 240 paid minutes sum to 540, so the result is false. A total equal
        /// to the cap passes.
        /// </summary>
        public static bool IsMaxShiftLengthOK(Employee employee, List<EmployeeActivity> shift, Zone zone, List<Activity> activities)
        {
            double maxShiftLength = zone.MaxHoursPerDay * 60;

            if (employee.MaxShiftLength.HasValue)
            {
                if (employee.MaxShiftLength.Value * 60 < maxShiftLength)
                {
                    maxShiftLength = employee.MaxShiftLength.Value * 60;
                }
            }

            return shift.
                Where(ea =>
                {
                    var activity = activities.FirstOrDefault(a => a.ActivityID == ea.ActivityID);

                    if (activity != null)
                    {
                        if (activity.Paid == true &&
                            activity.Present == true) { return true; }
                    }
                    return false;
                }).Sum(ea => (ea.End - ea.Start).TotalMinutes) <= maxShiftLength;
        }

        public static bool IsRestPeriodOK(Employee employee, ShiftExchangeItem shift, Zone zone, List<Activity> activities, List<EmployeeActivity> schedules)
        {
            return IsRestPeriodOK(employee, shift.GivenShift, shift.BusinessDate, zone, activities, schedules);
        }

        /// <summary>
        /// Requires at least zone.RestPeriod hours between this shift and paid, present work on the
        /// previous and next business days. The shift span runs from its earliest Start to its
        /// latest End, added to businessDate, so a shift that crosses midnight ends on the next
        /// calendar date. Only the two neighbouring business dates are examined, and schedules is
        /// used as given, without filtering by employee.
        /// </summary>
        public static bool IsRestPeriodOK(Employee employee, List<EmployeeActivity> shift, DateTime businessDate, Zone zone, List<Activity> activities, List<EmployeeActivity> schedules)
        {
            // An empty shift has no span to measure. Returning early also keeps Min and Max from
            // throwing on an empty list.
            if (shift.Count == 0)
            {
                return true;
            }

            DateTime givenShiftStart = businessDate.AddMinutes(shift.Min(ea => ea.Start).TotalMinutes);
            DateTime givenShiftEnd = businessDate.AddMinutes(shift.Max(ea => ea.End).TotalMinutes);
            // The earliest start among next-day paid, present activities. It stays null when there
            // are none, which skips that side of the check.
            List<EmployeeActivity> nextDaySchedules = schedules.Where(ea => ea.BusinessDate == businessDate.AddDays(1)).Where(ea =>
            {
                var activity = activities.FirstOrDefault(a => a.ActivityID == ea.ActivityID);

                if (activity != null)
                {
                    if (activity.Paid == true &&
                        activity.Present == true) { return true; }
                }
                return false;
            })
                .ToList();
            DateTime? nextDayShiftStart = null;
            if (nextDaySchedules != null)
            {
                if (nextDaySchedules.Count > 0)
                {
                    nextDayShiftStart = nextDaySchedules.Min(ea => ea.BusinessDate.Add(ea.Start));
                }
            }

            // The latest end among previous-day paid, present activities, built the same way, for
            // the gap before the shift.
            List<EmployeeActivity> previousDaySchedules = schedules.Where(ea => ea.BusinessDate == businessDate.AddDays(-1)).Where(ea =>
            {
                var activity = activities.FirstOrDefault(a => a.ActivityID == ea.ActivityID);

                if (activity != null)
                {
                    if (activity.Paid == true &&
                        activity.Present == true) { return true; }
                }
                return false;
            })
                .ToList();
            DateTime? previousDayShiftEnd = null;
            if (previousDaySchedules != null)
            {
                if (previousDaySchedules.Count > 0)
                {
                    previousDayShiftEnd = previousDaySchedules.Max(ea => ea.BusinessDate.Add(ea.End));
                }
            }

            if (nextDayShiftStart != null)
            {
                // Example: the shift ends at 23:00, the next day starts at 07:00 and the rest
                // period is 10 hours. The gap is 480 minutes, which is less than 600, so the
                // result is false.
                if ((nextDayShiftStart.Value - givenShiftEnd).TotalMinutes < zone.RestPeriod * 60)
                {
                    return false;
                }
            }

            if (previousDayShiftEnd != null)
            {
                if ((givenShiftStart - previousDayShiftEnd.Value).TotalMinutes < zone.RestPeriod * 60)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true when the employee already works on at least as many distinct dates in the
        /// fiscal week of the item's business date as the limit allows. The limit is the zone's
        /// MaxShiftsPerWeek, or the employee's MaxShiftPerWeek when that is smaller. Dates come
        /// from every schedule entry in that week, whatever the activity, and several activities on
        /// one date count once. Example: a limit of 5 with entries on five distinct days gives
        /// true.
        /// </summary>
        public static bool AlreadyMaxShifts(Employee employee, ShiftExchangeItem shift, Zone zone, List<Activity> activities, List<EmployeeActivity> schedules, List<FiscalWeek> fiscalWeeks)
        {
            double maxShifts = zone.MaxShiftsPerWeek;

            if (employee.MaxShiftPerWeek.HasValue)
            {
                if (employee.MaxShiftPerWeek.Value < zone.MaxShiftsPerWeek)
                {
                    maxShifts = employee.MaxShiftPerWeek.Value;
                }
            }

            // First throws when no fiscal week contains the business date. Week bounds are
            // inclusive at both ends.
            var fiscalWeek = fiscalWeeks.First(fw => fw.WeekStartingDate <= shift.BusinessDate && shift.BusinessDate <= fw.WeekEndingDate);


            return schedules.Where(ea => fiscalWeek.WeekStartingDate <= ea.BusinessDate && ea.BusinessDate <= fiscalWeek.WeekEndingDate).Select(ea => ea.BusinessDate).Distinct().Count() >= maxShifts;
        }

        public static bool MeetsConsecutiveDaysRule(Employee employee, ShiftExchangeItem shift, Zone zone, List<Activity> activities, List<EmployeeActivity> schedules)
        {
            return MeetsConsecutiveDaysRule(employee, shift.BusinessDate, zone, activities, schedules);
        }

        /// <summary>
        /// Counts the run of consecutive worked dates that would include businessDate and passes
        /// when that run is no longer than zone.MaxConsecutiveDays. A null limit means no rule
        /// applies. Worked dates are the distinct dates of paid, present activities in schedules.
        /// </summary>
        public static bool MeetsConsecutiveDaysRule(Employee employee, DateTime businessDate, Zone zone, List<Activity> activities, List<EmployeeActivity> schedules)
        {
            if (zone.MaxConsecutiveDays == null)
            {
                return true;
            }

            var sortedDistinctSchedules = schedules.Where(ea =>
            {
                var activity = activities.FirstOrDefault(a => a.ActivityID == ea.ActivityID);

                if (activity == null) { return false; }

                if (activity.Paid == true &&
                    activity.Present == true) { return true; }

                return false;
            }).Select(ea => ea.BusinessDate).Distinct().OrderBy(date => date).ToList();

            // The business date itself always counts as one day, whether or not it is already in
            // schedules.
            List<DateTime> consecutiveDays = new List<DateTime>();
            consecutiveDays.Add(businessDate);

            // Walks forward from the next day, stopping at the first unworked date or after
            // MaxConsecutiveDays steps, then walks backward the same way, so the run holds at most
            // 2 × MaxConsecutiveDays + 1 dates. Matching uses exact DateTime equality, so dates
            // must share the same time of day. Example: a limit of 5 with work on the three days
            // after and the two days before gives 6, so the result is false.
            for (int i = 1; i <= zone.MaxConsecutiveDays.Value; i++)
            {
                DateTime candidate = businessDate.AddDays(i);
                if (sortedDistinctSchedules.Contains(candidate))
                {
                    consecutiveDays.Add(candidate);
                }
                else
                {
                    break;
                }
            }

            for (int i = 1; i <= zone.MaxConsecutiveDays.Value; i++)
            {
                DateTime candidate = businessDate.AddDays(-i);
                if (sortedDistinctSchedules.Contains(candidate))
                {
                    consecutiveDays.Add(candidate);
                }
                else
                {
                    break;
                }
            }

            return consecutiveDays.Count() <= zone.MaxConsecutiveDays;
        }

        public static bool WillBeMoreThanMax(Employee employee, ShiftExchangeItem shift, Zone zone, List<Activity> activities, List<EmployeeActivity> schedules, List<FiscalWeek> fiscalWeeks)
        {
            return WillBeMoreThanMax(employee, shift.GivenShift, shift.BusinessDate, zone, activities, schedules, fiscalWeeks);
        }

        /// <summary>
        /// Returns false when the employee has no MaximumHours. Otherwise it answers whether the
        /// week's paid, present minutes plus the new shift exceed MaximumHours × 60. The new shift
        /// counts as its full span from earliest Start to latest End, breaks included, unlike
        /// WillCauseOT, which sums only paid, present activities. Example: 40 hours is 2400
        /// minutes, and 2100 scheduled plus a 09:00 to 15:00 shift of 360 gives 2460, so the result
        /// is true.
        /// </summary>
        public static bool WillBeMoreThanMax(Employee employee, List<EmployeeActivity> shift, DateTime businessDate, Zone zone, List<Activity> activities, List<EmployeeActivity> schedules, List<FiscalWeek> fiscalWeeks)
        {
            if (!employee.MaximumHours.HasValue)
            {
                return false;
            }

            var fiscalWeek = fiscalWeeks.First(fw => fw.WeekStartingDate <= businessDate && businessDate <= fw.WeekEndingDate);


            var scheduledMinutes = schedules.
                Where(ea => fiscalWeek.WeekStartingDate <= ea.BusinessDate && ea.BusinessDate <= fiscalWeek.WeekEndingDate).
                Sum(ea =>
                {
                    var activity = activities.FirstOrDefault(a => a.ActivityID == ea.ActivityID);
                    if (activity != null)
                    {
                        if (activity.Paid == true && activity.Present == true)
                        {
                            return ea.End.TotalMinutes - ea.Start.TotalMinutes;
                        }
                    }
                    return 0;
                });

            // An empty shift is compared on scheduled minutes alone, which also keeps Min and Max
            // from throwing.
            if (shift.Count == 0)
            {
                return scheduledMinutes > employee.MaximumHours.Value * 60;
            }
            else
            {
                return scheduledMinutes + shift.Max(ea => ea.End).TotalMinutes - shift.Min(ea => ea.Start).TotalMinutes > employee.MaximumHours.Value * 60;
            }
        }

        public static bool WillCauseOT(Employee employee, ShiftExchangeItem shift, Zone zone, List<Activity> activities, List<EmployeeActivity> schedules, List<FiscalWeek> fiscalWeeks)
        {
            return WillCauseOT(employee, shift.GivenShift, shift.BusinessDate, zone, activities, schedules, fiscalWeeks);
        }

        /// <summary>
        /// Returns false unless OvertimeEligible is true, so null counts as not eligible.
        /// Otherwise, overtime is caused when the shift's paid, present minutes exceed the zone's
        /// daily threshold, or when those minutes plus the week's paid, present scheduled minutes
        /// exceed the weekly threshold. Both thresholds are in hours.
        /// </summary>
        public static bool WillCauseOT(Employee employee, List<EmployeeActivity> shift, DateTime businessDate, Zone zone, List<Activity> activities, List<EmployeeActivity> schedules, List<FiscalWeek> fiscalWeeks)
        {
            if (employee.OvertimeEligible != true)
            {
                return false;
            }

            double shiftTotal = shift.Sum(ea =>
            {
                var activity = activities.FirstOrDefault(a => a.ActivityID == ea.ActivityID);
                if (activity != null)
                {
                    if (activity.Paid == true && activity.Present == true)
                    {
                        return ea.End.TotalMinutes - ea.Start.TotalMinutes;
                    }
                }
                return 0;
            });

            // The daily test runs first and returns before the fiscal week lookup, so a long shift
            // reports overtime even when no fiscal week covers the date. Example: a daily
            // threshold of 8 hours is 480 minutes, so a 510-minute shift gives true.
            if (shiftTotal > zone.OvertimeThresholdByDay * 60)
            {
                return true;
            }

            var fiscalWeek = fiscalWeeks.First(fw => fw.WeekStartingDate <= businessDate && businessDate <= fw.WeekEndingDate);


            var scheduledMinutes = schedules.
                Where(ea => fiscalWeek.WeekStartingDate <= ea.BusinessDate && ea.BusinessDate <= fiscalWeek.WeekEndingDate).
                Sum(ea =>
                {
                    var activity = activities.FirstOrDefault(a => a.ActivityID == ea.ActivityID);
                    if (activity != null)
                    {
                        if (activity.Paid == true && activity.Present == true)
                        {
                            return ea.End.TotalMinutes - ea.Start.TotalMinutes;
                        }
                    }
                    return 0;
                });
            // Example: with a weekly threshold of 40 hours, 2100 scheduled minutes plus a
            // 330-minute shift make 2430, which exceeds 2400.
            return scheduledMinutes + shiftTotal > zone.OvertimeThresholdByWeek * 60;
        }

        /// <summary>
        /// Decides whether the taker's departments cover the given shift and, for an exchange,
        /// whether the giver's departments also cover the taken shift. When a side has no
        /// department record, one is built from the store-level department, or from the shift's own
        /// departments for a giver with a negative ID. The result is true at once when no
        /// department records exist, or when the shift, the giver and the taker all lack any
        /// department.
        /// </summary>
        public static bool CanAcceptDepartmentShift(IEnumerable<Department> departments, IEnumerable<EmployeeDepartment> employeeDepartments, ShiftExchangeItem shift)
        {
            bool storeLevelRequiredInGivenShift = false;

            if (employeeDepartments == null || !employeeDepartments.Any())
            {
                return true;
            }

            // Departments touched by the given shift. An activity with a real DepartmentID matches
            // that department, while one with null or -1 matches every store-level department. The
            // query is lazy and runs again at each Count or Intersect below.
            var givenShiftDepartments = departments.Where(x => shift.GivenShift.Any(y => (y.DepartmentID != null && y.DepartmentID != -1) ? y.DepartmentID == x.DepartmentID : x.IsStoreLevel == true));

            EmployeeDepartment givenEmployeeDepartment = employeeDepartments.FirstOrDefault(x => x.EmployeeID == shift.GivenShiftEmployeeID);

            // A null TakenShiftEmployeeID matches no record, since comparing an int with a null
            // int? yields false.
            EmployeeDepartment takenEmployeeDepartment = employeeDepartments.FirstOrDefault(x => x.EmployeeID == shift.TakenShiftEmployeeID);

            // A taker with no record is placed in the store-level department, or -1 when there is
            // none, with no secondary departments.
            if (takenEmployeeDepartment == null)
            {
                takenEmployeeDepartment = new EmployeeDepartment()
                {
                    EmployeeID = shift.TakenShiftEmployeeID ?? -1,
                    PrimaryDepartmentID = departments.FirstOrDefault(x => x.IsStoreLevel == true)?.DepartmentID ?? -1,
                    SecondaryDepartmentIDs = new List<int>()
                };
            }

            if (shift.GivenShiftEmployeeID > 0 && givenEmployeeDepartment == null)
            {
                givenEmployeeDepartment = new EmployeeDepartment()
                {
                    EmployeeID = shift.GivenShiftEmployeeID,
                    PrimaryDepartmentID = departments.FirstOrDefault(x => x.IsStoreLevel == true)?.DepartmentID ?? -1,
                    SecondaryDepartmentIDs = new List<int>()
                };
            }
            else if (shift.GivenShiftEmployeeID < 0)
            {
                // For a negative giver ID, any record that was found is replaced by one built from
                // the given shift's distinct DepartmentIDs. No IDs gives the store-level
                // department, one ID becomes the primary, and with several the first is primary
                // and the rest are secondary. A giver ID of zero keeps whatever the lookup found.
                var givenShiftFromDepartments = shift.GivenShift.Where(x => x.DepartmentID != null).Select(x => x.DepartmentID.Value).Distinct();

                if (givenShiftFromDepartments.Count() == 0)
                {
                    givenEmployeeDepartment = new EmployeeDepartment()
                    {
                        EmployeeID = shift.GivenShiftEmployeeID,
                        PrimaryDepartmentID = departments.FirstOrDefault(x => x.IsStoreLevel == true)?.DepartmentID ?? -1,
                        SecondaryDepartmentIDs = new List<int>()
                    };
                }
                else if (givenShiftFromDepartments.Count() == 1)
                {
                    givenEmployeeDepartment = new EmployeeDepartment()
                    {
                        EmployeeID = shift.GivenShiftEmployeeID,
                        PrimaryDepartmentID = givenShiftFromDepartments.First(),
                        SecondaryDepartmentIDs = new List<int>()
                    };
                }
                else if (givenShiftFromDepartments.Count() > 1)
                {
                    givenEmployeeDepartment = new EmployeeDepartment()
                    {
                        EmployeeID = shift.GivenShiftEmployeeID,
                        PrimaryDepartmentID = givenShiftFromDepartments.First(),
                        SecondaryDepartmentIDs = new List<int>(givenShiftFromDepartments.Skip(1))
                    };
                }
            }

            // Reads the first activity, so GivenShift must not be empty. When that activity has no
            // department, no department matched the shift, and neither side has a primary other
            // than -1, there is nothing to compare and the result is true.
            if (shift.GivenShift[0].DepartmentID == -1 || shift.GivenShift[0].DepartmentID == null)
            {
                if (givenShiftDepartments == null || givenShiftDepartments.Count() == 0)
                {
                    bool givenHasDepartment = givenEmployeeDepartment != null && givenEmployeeDepartment.PrimaryDepartmentID != -1;
                    bool takenHasDepartment = takenEmployeeDepartment != null && takenEmployeeDepartment.PrimaryDepartmentID != -1;

                    if (!givenHasDepartment && !takenHasDepartment)
                    {
                        return true;
                    }
                }
            }

            // Department objects for the giver's primary and secondary IDs. IDs that are absent
            // from departments drop out.
            IEnumerable<Department> givenEmployeeDepartments = null;
            if (givenEmployeeDepartment != null)
            {
                givenEmployeeDepartments =
                    departments.
                    Where(x => x.DepartmentID == givenEmployeeDepartment.PrimaryDepartmentID || givenEmployeeDepartment.SecondaryDepartmentIDs.Contains(x.DepartmentID));
            }

            IEnumerable<Department> takenEmployeeDepartments = null;
            if (takenEmployeeDepartment != null)
            {
                takenEmployeeDepartments =
                    departments.
                    Where(x => x.DepartmentID == takenEmployeeDepartment.PrimaryDepartmentID || takenEmployeeDepartment.SecondaryDepartmentIDs.Contains(x.DepartmentID));
            }

            if (givenShiftDepartments != null &&
                givenShiftDepartments.Count() > 0 &&
                takenEmployeeDepartments != null)
            {
                // The flag becomes true only when every department of the given shift is among the
                // taker's departments. Example: for a shift in departments 3 and 5 and a taker
                // with primary 3 and secondaries 5 and 7, the intersection {3, 5} has 2 items,
                // matching the shift's 2, so the flag is true. A taker without 5 gives false.
                if (
                    givenShiftDepartments.Select(x => x.DepartmentID).Intersect(takenEmployeeDepartments.Select(x => x.DepartmentID)).Count() == givenShiftDepartments.Count())
                {
                    storeLevelRequiredInGivenShift = true;
                }
            }

            // For an exchange, the giving employee must also cover every department in the
            // taken shift. The result is false if the taken shift has no known department.
            if (shift.ShiftExchangeType == ShiftExchangeType.Exchange && storeLevelRequiredInGivenShift == true)
            {
                // Unlike the given shift, taken-shift activities match only by exact DepartmentID.
                // Activities with null or -1 therefore add no department and can leave the set
                // empty.
                var takenShiftDepartments = departments.Where(x => shift.TakenShift.Any(y => y.DepartmentID == x.DepartmentID)).Distinct();

                if (takenShiftDepartments != null &&
                    takenShiftDepartments.Count() > 0 &&
                    givenEmployeeDepartments != null)
                {
                    if (
                        takenShiftDepartments.Select(x => x.DepartmentID).Intersect(givenEmployeeDepartments.Select(x => x.DepartmentID)).Count() == takenShiftDepartments.Count())
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                // For any type other than Exchange, the taker check alone decides. For an Exchange
                // whose given shift the taker cannot cover, the result is false.
                return storeLevelRequiredInGivenShift;
            }
        }
    }
}
