/*
 * Tests the ShiftExchangeItem checks used before a shift changes hands: availability,
 * qualifications, departments, key holding, shift length, rest periods and the weekly limits. The
 * helpers build one employee, 7 at store 1, whose shifts fall on Friday 2024-03-08 inside fiscal
 * week 10. Times are minutes from midnight, and values past 1440 run into the next day. Activity 1
 * is paid work, 3 is an unpaid break and 4 is paid but absent; the length, rest and weekly rules
 * rely on that difference.
 */
using DORLALIA.Services.Foundation.Base.Estate;
using DORLALIA.Services.Foundation.Base.Fiscal;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.EmployeeManagement;
using Xunit;

namespace Foundation.Tests;

public class ShiftExchangeTests
{
    // Friday 2024-03-08 in a fiscal week running Sunday 03-03 to Saturday 03-09.
    static readonly DateTime Fri = new(2024, 3, 8);
    /// <summary>
    /// Two consecutive fiscal weeks; week 10 holds Friday, and the helpers give availability
    /// entries Week 10.
    /// </summary>
    static readonly List<FiscalWeek> Weeks = new()
    {
        new FiscalWeek(2024, 1, 3, 10, new DateTime(2024, 3, 3), new DateTime(2024, 3, 9)),
        new FiscalWeek(2024, 1, 3, 11, new DateTime(2024, 3, 10), new DateTime(2024, 3, 16)),
    };
    static readonly List<Activity> Acts = new()
    {
        new Activity(1, null, "Work") { Paid = true, Present = true },
        new Activity(3, null, "UB") { Paid = false, Present = true },
        new Activity(4, null, "VAC") { Paid = true, Present = false },
    };

    static Employee Emp() => new() { EmployeeID = 7, StoreID = 1 };
    /// <summary>
    /// Builds one scheduled activity for employee 7, on Friday unless another day is given.
    /// </summary>
    static EmployeeActivity Ea(int start, int end, int act = 1, DateTime? day = null, int? dept = null) =>
        new(act, 7, TimeSpan.FromMinutes(start), TimeSpan.FromMinutes(end)) { BusinessDate = day ?? Fri, DepartmentID = dept };
    static ShiftExchangeItem Item(params EmployeeActivity[] shift) => new() { GivenShift = shift.ToList(), BusinessDate = Fri, StoreID = 1 };
    /// <summary>
    /// Year -1 makes a recurring availability entry; giving a real year ties the entry to week 10
    /// of that year.
    /// </summary>
    static EmployeeAvailability Av(DayOfWeek day, short start, short end, short year = -1, bool unavailable = false) =>
        new() { EmployeeID = 7, StoreID = 1, DayOfWeek = day, Start = start, End = end, Year = year, Week = 10, IsUnavailable = unavailable };

    [Fact]
    public void IsAvailable_checks_the_shift_against_availability()
    {
        var avail = new List<EmployeeAvailability> { Av(DayOfWeek.Friday, 540, 1080) };
        // 600-900 lies inside 540-1080; 480-900 starts an hour before the window opens.
        Assert.True(ShiftExchangeItem.IsAvailable(Emp(), Item(Ea(600, 900)), avail, Weeks));
        Assert.False(ShiftExchangeItem.IsAvailable(Emp(), Item(Ea(480, 900)), avail, Weeks));
    }

    [Theory]
    [InlineData(1200, 1500, 0, 120, true)]    // 20:00 to 01:00: 0-60 on Saturday fits 0-120
    [InlineData(1200, 1620, 0, 120, false)]   // ends 03:00, past Saturday's 02:00
    [InlineData(500, 1500, 0, 120, false)]    // Friday starts at 10:00
    [InlineData(1500, 1560, 60, 180, true)]   // 01:00 to 02:00 lies wholly on Saturday
    [InlineData(1500, 1560, 90, 180, false)]
    public void IsAvailable_checks_the_part_after_midnight_on_the_next_day(int start, int end, int satStart, int satEnd, bool expected)
    {
        var avail = new List<EmployeeAvailability> { Av(DayOfWeek.Friday, 600, 1440), Av(DayOfWeek.Saturday, (short)satStart, (short)satEnd) };
        Assert.Equal(expected, ShiftExchangeItem.IsAvailable(avail, (short)start, (short)end, (byte)DayOfWeek.Friday, Weeks[0]));
    }

    [Fact]
    public void IsAvailableForDay_prefers_the_week_entry_and_accepts_missing_or_many_entries()
    {
        var week = Weeks[0];
        var recurring = Av(DayOfWeek.Friday, 0, 1440);
        var thisWeek = Av(DayOfWeek.Friday, 600, 700, year: 2024);
        // The entry for this year and week overrides the recurring one, so 480-900 is checked
        // against 600-700 and fails.
        Assert.False(ShiftExchangeItem.IsAvailableForDay(new() { recurring, thisWeek }, 480, 900, 5, week));
        Assert.True(ShiftExchangeItem.IsAvailableForDay(new() { recurring }, 480, 900, 5, week));
        // No entries at all counts as available.
        Assert.True(ShiftExchangeItem.IsAvailableForDay(new(), 480, 900, 5, week));
        // An entry marked unavailable fails even though its hours cover the shift.
        Assert.False(ShiftExchangeItem.IsAvailableForDay(new() { Av(DayOfWeek.Friday, 0, 1440, unavailable: true) }, 480, 900, 5, week));
        var two = new List<EmployeeAvailability> { Av(DayOfWeek.Friday, 0, 300), Av(DayOfWeek.Friday, 400, 1000) };
        // With two entries for the day, the shift must fit in one of them: 480-900 fits 400-1000,
        // but 200-900 fits neither.
        Assert.True(ShiftExchangeItem.IsAvailableForDay(two, 480, 900, 5, week));
        Assert.False(ShiftExchangeItem.IsAvailableForDay(two, 200, 900, 5, week));
        two.Add(Av(DayOfWeek.Friday, 0, 10));
        // Once a third Friday entry is added, the same 200-900 shift passes, though no single
        // entry covers it.
        Assert.True(ShiftExchangeItem.IsAvailableForDay(two, 200, 900, 5, week));

        // An item with an empty given shift throws.
        Assert.Throws<InvalidOperationException>(() => ShiftExchangeItem.IsAvailable(Emp(), Item(), new(), Weeks));
        // So does a business date outside every listed fiscal week.
        Assert.Throws<InvalidOperationException>(() => ShiftExchangeItem.IsAvailable(Emp(), new ShiftExchangeItem { GivenShift = new() { Ea(1, 2) }, BusinessDate = new DateTime(2020, 1, 1) }, new(), Weeks));
        // Any activity on the date counts as scheduled, even an unpaid break.
        Assert.True(ShiftExchangeItem.IsAlreadyScheduled(Fri, new() { Ea(720, 750, act: 3) }));
        Assert.False(ShiftExchangeItem.IsAlreadyScheduled(Fri.AddDays(1), new() { Ea(720, 750) }));
    }

    [Fact]
    public void IsQualified_needs_a_store_qualification_for_every_non_break_activity()
    {
        var quals = new List<EmployeeQualification> { new() { EmployeeID = 7, StoreID = 1, ActivityID = 1 }, new() { EmployeeID = 7, StoreID = 2, ActivityID = 5 } };
        // Passing 3 exempts the break activity 3, so only the two work activities need a
        // qualification at store 1, and they have one.
        Assert.True(ShiftExchangeItem.IsQualified(Emp(), Item(Ea(480, 720), Ea(720, 750, act: 3), Ea(750, 900)), quals, 3, 2));
        // Activity 5 is qualified only at store 2, so the shift at store 1 fails.
        Assert.False(ShiftExchangeItem.IsQualified(Emp(), Item(Ea(480, 720), Ea(720, 750, act: 5)), quals, 3, 2));
        Assert.True(ShiftExchangeItem.IsQualified(Emp(), Item(Ea(720, 750, act: 3)), new(), 3, 2));
    }

    [Fact]
    public void IsDepartmentQualified_matches_primary_or_secondary_departments()
    {
        var deps = new List<EmployeeDepartment> { new() { EmployeeID = 7, PrimaryDepartmentID = 10, SecondaryDepartmentIDs = new() { 11 } } };
        // Activities in the primary (10) or a secondary (11) department pass, and one with no
        // department needs no match.
        Assert.True(ShiftExchangeItem.IsDepartmentQualified(Emp(), Item(Ea(480, 600, dept: 10), Ea(600, 700, dept: 11), Ea(700, 800)), deps));
        Assert.False(ShiftExchangeItem.IsDepartmentQualified(Emp(), Item(Ea(480, 600, dept: 12)), deps));
        Assert.False(ShiftExchangeItem.IsDepartmentQualified(Emp(), Item(Ea(480, 600, dept: 10), Ea(600, 700, dept: 12)), deps)); // each activity counts, in any order
        Assert.False(ShiftExchangeItem.IsDepartmentQualified(Emp(), Item(Ea(480, 600, dept: 12), Ea(600, 700, dept: 10)), deps));
        // With no department records, only activities without a department pass.
        Assert.True(ShiftExchangeItem.IsDepartmentQualified(Emp(), Item(Ea(480, 600)), new()));
        Assert.False(ShiftExchangeItem.IsDepartmentQualified(Emp(), Item(Ea(480, 600, dept: 10)), new()));
    }

    [Fact]
    public void CanAcceptDepartmentShift_checks_taker_and_for_exchanges_the_giver()
    {
        // Department 1 is store level; 10 and 11 are ordinary departments.
        var departments = new List<Department> { new() { DepartmentID = 1, IsStoreLevel = true }, new() { DepartmentID = 10 }, new() { DepartmentID = 11 } };
        var taker = new EmployeeDepartment { EmployeeID = 8, PrimaryDepartmentID = 10 };
        var giver = new EmployeeDepartment { EmployeeID = 7, PrimaryDepartmentID = 11 };
        // By default a plain handover from employee 7 to 8. For exchanges, the taken shift is in
        // department 10 unless another is given.
        ShiftExchangeItem Shift(int? dept, ShiftExchangeType type = ShiftExchangeType.Given, int taken = 10) => new()
        {
            GivenShift = new() { Ea(480, 900, dept: dept) }, GivenShiftEmployeeID = 7, TakenShiftEmployeeID = 8, ShiftExchangeType = type,
            TakenShift = new() { Ea(480, 900, dept: taken) },
        };
        // With no department records at all, any shift is accepted.
        Assert.True(ShiftExchangeItem.CanAcceptDepartmentShift(departments, new List<EmployeeDepartment>(), Shift(11)));
        Assert.True(ShiftExchangeItem.CanAcceptDepartmentShift(departments, new[] { taker, giver }, Shift(10)));
        // The taker, primary in 10, cannot take a shift in 11.
        Assert.False(ShiftExchangeItem.CanAcceptDepartmentShift(departments, new[] { taker, giver }, Shift(11)));
        Assert.False(ShiftExchangeItem.CanAcceptDepartmentShift(departments, new[] { giver }, Shift(10)));   // the taker counts as store level
        // A shift with no department is accepted whatever the records say.
        Assert.True(ShiftExchangeItem.CanAcceptDepartmentShift(departments, new[] { giver }, Shift(null)));
        // In an exchange the giver must also be able to work the shift taken back, in 10, and 7
        // belongs only to 11.
        Assert.False(ShiftExchangeItem.CanAcceptDepartmentShift(departments, new[] { taker, giver }, Shift(10, ShiftExchangeType.Exchange)));
        giver.SecondaryDepartmentIDs.Add(10);
        Assert.True(ShiftExchangeItem.CanAcceptDepartmentShift(departments, new[] { taker, giver }, Shift(10, ShiftExchangeType.Exchange)));
        var giverIn10 = new EmployeeDepartment { EmployeeID = 7, PrimaryDepartmentID = 10 };
        taker.SecondaryDepartmentIDs.Add(11);
        Assert.False(ShiftExchangeItem.CanAcceptDepartmentShift(departments, new[] { taker, giverIn10 }, Shift(10, ShiftExchangeType.Exchange, taken: 11))); // the giver can't work the shift taken in exchange
    }

    [Fact]
    public void IsKeyHolder_reads_the_flag_at_home_and_the_borrowed_period_elsewhere()
    {
        var emp = Emp();
        var periods = new List<BorrowedPeriod> { new() { EmployeeID = 7, StoreID = 2, StartDate = Fri.AddDays(-1), EndDate = Fri.AddDays(1), IsKeyHolder = true } };
        // At the home store, store 1, the borrowed period is ignored and the employee's KeyStaff
        // flag decides.
        Assert.False(ShiftExchangeItem.IsKeyHolder(emp, periods, 1, Fri));
        emp.KeyStaff = true;
        Assert.True(ShiftExchangeItem.IsKeyHolder(emp, periods, 1, Fri));
        // At another store, the borrowed period covering that date decides.
        Assert.True(ShiftExchangeItem.IsKeyHolder(Emp(), periods, 2, Fri));
        // With no borrowed period covering the date at that store, the lookup throws instead of
        // returning false.
        Assert.Throws<InvalidOperationException>(() => ShiftExchangeItem.IsKeyHolder(Emp(), periods, 2, Fri.AddDays(5)));

        var staff = new Dictionary<int, Employee> { [7] = emp };
        // The giver is looked up by id in the staff dictionary; an id that is not present gives
        // false.
        Assert.True(ShiftExchangeItem.IsKeyHolderShift(staff, new ShiftExchangeItem { GivenShiftEmployeeID = 7, StoreID = 1, BusinessDate = Fri }, periods));
        Assert.False(ShiftExchangeItem.IsKeyHolderShift(staff, new ShiftExchangeItem { GivenShiftEmployeeID = -1, StoreID = 1, BusinessDate = Fri }, periods));
    }

    [Fact]
    public void IsMaxShiftLengthOK_takes_the_stricter_limit_over_paid_present_minutes()
    {
        var zone = new Zone { MaxHoursPerDay = 10 };
        var emp = Emp();
        emp.MaxShiftLength = 8;
        // The stricter limit wins: 8 h for the employee over 10 h for the zone. The hour of unpaid
        // break is not counted, so 240 + 240 minutes is exactly 8 h.
        Assert.True(ShiftExchangeItem.IsMaxShiftLengthOK(emp, Item(Ea(480, 720), Ea(720, 780, act: 3), Ea(780, 1020)), zone, Acts));
        // One unbroken 9 h shift goes over the employee's 8 h limit.
        Assert.False(ShiftExchangeItem.IsMaxShiftLengthOK(emp, Item(Ea(480, 1020)), zone, Acts));
        // An employee with no own limit gets the zone's 10 h, so 9 h passes.
        Assert.True(ShiftExchangeItem.IsMaxShiftLengthOK(Emp(), Item(Ea(480, 1020)), zone, Acts));
    }

    [Fact]
    public void IsRestPeriodOK_needs_the_rest_before_and_after()
    {
        // Rest is 11 h, or 660 minutes, and is measured both before and after the shift.
        var zone = new Zone { RestPeriod = 11 };
        var lateThursday = new List<EmployeeActivity> { Ea(900, 1380, day: Fri.AddDays(-1)) };
        // Thursday ends at 1380, so a 480 start leaves 60 + 480 = 540 minutes.
        Assert.False(ShiftExchangeItem.IsRestPeriodOK(Emp(), Item(Ea(480, 960)), zone, Acts, lateThursday));
        // A 600 start leaves exactly 660 minutes, which passes.
        Assert.True(ShiftExchangeItem.IsRestPeriodOK(Emp(), Item(Ea(600, 960)), zone, Acts, lateThursday));
        var earlySaturday = new List<EmployeeActivity> { Ea(480, 900, day: Fri.AddDays(1)), Ea(300, 480, act: 3, day: Fri.AddDays(1)) };
        Assert.False(ShiftExchangeItem.IsRestPeriodOK(Emp(), Item(Ea(900, 1380)), zone, Acts, earlySaturday));
        // This passes only if Saturday's start is the 480 work activity rather than the 300 unpaid
        // break: 180 + 480 = 660.
        Assert.True(ShiftExchangeItem.IsRestPeriodOK(Emp(), Item(Ea(600, 1260)), zone, Acts, earlySaturday));
        // An item with no given shift passes.
        Assert.True(ShiftExchangeItem.IsRestPeriodOK(Emp(), Item(), zone, Acts, lateThursday));
    }

    [Fact]
    public void Weekly_rules_count_shifts_days_hours_and_overtime()
    {
        var zone = new Zone { MaxShiftsPerWeek = 5, MaxConsecutiveDays = 5, OvertimeThresholdByDay = 8, OvertimeThresholdByWeek = 40 };
        // Sunday to Thursday of the week, 8 h each: five days in a row before Friday.
        var week = Enumerable.Range(0, 5).SelectMany(i => new[] { Ea(480, 960, day: Fri.AddDays(-5 + i)), Ea(600, 630, act: 3, day: Fri.AddDays(-5 + i)) }).ToList();
        var emp = Emp();

        // Five days are already worked and the zone allows five shifts, so a sixth is refused.
        Assert.True(ShiftExchangeItem.AlreadyMaxShifts(emp, Item(Ea(480, 960)), zone, Acts, week, Weeks));
        // Dropping Sunday's two entries leaves four days, so there is room.
        Assert.False(ShiftExchangeItem.AlreadyMaxShifts(emp, Item(Ea(480, 960)), zone, Acts, week.Skip(2).ToList(), Weeks));
        emp.MaxShiftPerWeek = 3;
        // The employee limit of 3 is stricter than the zone's 5; with three days left, the limit
        // is reached.
        Assert.True(ShiftExchangeItem.AlreadyMaxShifts(emp, Item(Ea(480, 960)), zone, Acts, week.Skip(4).ToList(), Weeks));

        // Sunday to Friday would be six days in a row against a limit of five.
        Assert.False(ShiftExchangeItem.MeetsConsecutiveDaysRule(emp, Item(Ea(480, 960)), zone, Acts, week));
        Assert.True(ShiftExchangeItem.MeetsConsecutiveDaysRule(emp, Item(Ea(480, 960)), zone, Acts, week.Skip(2).ToList()));
        // A Zone left at its defaults does not block the sixth day.
        Assert.True(ShiftExchangeItem.MeetsConsecutiveDaysRule(emp, Item(Ea(480, 960)), new Zone(), Acts, week));

        // With no MaximumHours set on the employee, nothing is over the maximum.
        Assert.False(ShiftExchangeItem.WillBeMoreThanMax(emp, Item(Ea(480, 960)), zone, Acts, week, Weeks));
        emp.MaximumHours = 48;
        // The week counts 40 h despite the breaks, and a 480-960 shift adds 8 h, which reaches 48
        // without going past it.
        Assert.False(ShiftExchangeItem.WillBeMoreThanMax(emp, Item(Ea(480, 960)), zone, Acts, week, Weeks));
        Assert.True(ShiftExchangeItem.WillBeMoreThanMax(emp, Item(Ea(480, 1020)), zone, Acts, week, Weeks)); // 40 h + 9 h span

        emp.OvertimeEligible = true;
        // A 9 h shift in an otherwise empty week crosses the 8 h daily threshold.
        Assert.True(ShiftExchangeItem.WillCauseOT(emp, Item(Ea(480, 1020)), zone, Acts, new(), Weeks));            // daily threshold
        // One more hour on top of the week's 40 h crosses the weekly threshold.
        Assert.True(ShiftExchangeItem.WillCauseOT(emp, Item(Ea(480, 540)), zone, Acts, week, Weeks));              // weekly threshold
        // With 32 h in the week, only the 1 h of work counts; the 8 h of activity 4 is paid but
        // absent and adds no overtime.
        Assert.False(ShiftExchangeItem.WillCauseOT(emp, Item(Ea(480, 540), Ea(540, 1020, act: 4)), zone, Acts, week.Skip(2).ToList(), Weeks));
        emp.OvertimeEligible = null;
        // An employee whose OvertimeEligible is null never causes overtime.
        Assert.False(ShiftExchangeItem.WillCauseOT(emp, Item(Ea(480, 1020)), zone, Acts, week, Weeks));
    }
}
