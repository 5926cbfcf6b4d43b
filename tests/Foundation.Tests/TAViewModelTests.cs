/*
 * Tests TAViewModel.Generate, which turns punches (ClockInOut), saved reconciliation items
 * (TAItem) and scheduled shifts into one reconciliation row per employee and day. Generate places
 * start and end punches, breaks, reasons and later shifts on the row. Also tested are MergeShifts
 * and the row's flags, strings and paid-minute sums. The TA helper must call Init before any
 * Generate, because Generate reads activities, options and employee statuses from static fields on
 * TAViewModel. Each Gen call also rebuilds Last, the schedule its rows came from.
 */
using DORLALIA.Client.Scheduling.Classes;
using DORLALIA.Services.Foundation.Base.Estate;
using DORLALIA.Services.Foundation.Base.Options;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.EmployeeManagement;
using Xunit;

namespace Foundation.Tests;

// TAViewModel keeps Activities, SystemOptions and EmployeeStatuses in static fields, so every class
// that touches them runs in this one collection.
[CollectionDefinition("TA", DisableParallelization = true)]
public class TACollection { }

/// <summary>Made-up T&amp;A input: activities 1 Clock, 2 PB, 3 UB, 4 VAC (absent), 5 ONCALL, 6 MEET (not in TA).</summary>
internal static class TA
{
    /// <summary>
    /// Three days back, so rows are never for today, which Generate treats differently.
    /// </summary>
    public static readonly DateTime Day = DateTime.Today.AddDays(-3);

    /// <summary>
    /// Activity 6 has IsInTA false, and 4 is paid but absent.
    /// </summary>
    public static List<Activity> Acts() => new()
    {
        A(1, "Clock", true, true, true), A(2, "PB", true, true, true), A(3, "UB", false, true, true),
        A(4, "VAC", true, false, true), A(5, "ONCALL", true, true, true), A(6, "MEET", true, true, false),
    };

    static Activity A(int id, string code, bool paid, bool present, bool inTA) =>
        new(id, null, code) { Code = code, Paid = paid, Present = present, IsInTA = inTA };

    /// <summary>
    /// Punches within 5 minutes of the scheduled time snap to it.
    /// </summary>
    public static Zone Zone() => new() { TAGracePeriod = 5 };

    public static Employee Emp(byte security = 1) =>
        new() { EmployeeID = 7, SecurityLevel = security, FirstName = "Ann", LastName = "Lee", EmployeeNumber = "E7", EmployeeStatusID = 1 };

    /// <summary>
    /// Resets all three statics, so options set by an earlier test do not leak into this one.
    /// </summary>
    public static void Init(SystemOptions options = null)
    {
        TAViewModel.Activities = Acts();
        TAViewModel.SystemOptions = options ?? new SystemOptions();
        TAViewModel.EmployeeStatuses = new List<EmployeeStatus> { new() { EmployeeStatusID = 1, AutoReconcile = false } };
    }

    public static EmployeeActivity Ea(int activity, int start, int end) =>
        new(activity, 7, TimeSpan.FromMinutes(start), TimeSpan.FromMinutes(end)) { BusinessDate = Day };

    /// <summary>
    /// Punch ids count from 1 in the order given, and each minute value is added to the given day.
    /// </summary>
    public static List<ClockInOut> Clocks(DateTime day, params int[] minutes) =>
        minutes.Select((m, i) => new ClockInOut { ClockInOutID = i + 1, EmployeeID = 7, Clock = day.AddMinutes(m) }).ToList();

    /// <summary>
    /// The shifts go into the slot for the day's weekday, so the index depends on which weekday Day
    /// falls on.
    /// </summary>
    public static Schedule Sched(DateTime day, params List<EmployeeActivity>[] shifts)
    {
        var s = new Schedule();
        s.Days[(int)day.DayOfWeek].AddRange(shifts.SelectMany(x => x));
        return s;
    }

    public static List<TAViewModel> Gen(List<ClockInOut> clocks, params List<EmployeeActivity>[] shifts) =>
        Gen(clocks, new List<List<TAItem>>(), Zone(), shifts);

    /// <summary>The schedule the last Gen call built its rows from.</summary>
    public static Schedule Last;

    public static List<TAViewModel> Gen(List<ClockInOut> clocks, List<List<TAItem>> saved, Zone zone, params List<EmployeeActivity>[] shifts)
    {
        Init();
        var byDay = new Dictionary<DateTime, List<List<EmployeeActivity>>>();
        // The day key is added only when there are shifts, so a call with none produces a row with
        // no schedule.
        if (shifts.Length > 0) byDay[Day] = shifts.ToList();
        Last = Sched(Day, shifts);
        return TAViewModel.Generate(clocks, saved, byDay, new List<Employee> { Emp() }, true, zone, Last);
    }

    /// <summary>Work 480-720, unpaid break 720-750, work 750-960.</summary>
    public static List<EmployeeActivity> Shift() => new() { Ea(1, 480, 720), Ea(3, 720, 750), Ea(1, 750, 960) };
}

[Collection("TA")]
public class TAViewModelTests
{
    [Fact]
    public void Generate_builds_a_row_from_punches_and_schedule()
    {
        // Punches at 470, 721, 749 and 960: the two middle punches become the break.
        var vm = Assert.Single(TA.Gen(TA.Clocks(TA.Day, 470, 721, 749, 960), TA.Shift()));

        Assert.Equal(("E7", "Ann Lee", TA.Day), (vm.EmployeeNumber, vm.EmployeeName, vm.Date));
        Assert.Equal(((short?)480, (short?)960, (short?)470, (short?)960), (vm.ScheduledStart, vm.ScheduledEnd, vm.ClockedStart, vm.ClockedEnd));
        // 470 is 10 minutes before 480, so Start stays unset for review.
        Assert.Null(vm.Start);                   // 10 minutes early is outside the 5-minute grace
        Assert.Equal((short?)960, vm.End);       // on time resolves to the schedule
        var br = Assert.Single(vm.Breaks);
        // The break keeps its punches, 721 and 749, but resolves to the scheduled 720-750, and it
        // is unpaid because activity 3 is unpaid.
        Assert.Equal(((short?)721, (short?)749, (short?)720, (short?)750, false), (br.ClockedStart, br.ClockedEnd, br.Start, br.End, br.Paid));
        Assert.True(vm.IsException);
        Assert.True(vm.Reasons.EarlyIn);
        Assert.False(vm.Reasons.LateOut || vm.Reasons.MissedPunch || vm.Reasons.BreakException);
    }

    [Fact]
    public void Generate_pairs_the_remaining_punches_with_each_break_in_order()
    {
        // Two scheduled breaks, 600-615 and 720-750.
        var shift = new List<EmployeeActivity> { TA.Ea(1, 480, 600), TA.Ea(3, 600, 615), TA.Ea(1, 615, 720), TA.Ea(3, 720, 750), TA.Ea(1, 750, 960) };
        var vm = Assert.Single(TA.Gen(TA.Clocks(TA.Day, 480, 640, 655, 800, 830, 960), shift));

        // The inner punches are paired with the breaks in order, not by nearness: 640-655 goes
        // with the 600 break and 800-830 with the 720 one.
        Assert.Equal(new short?[] { 640, 800 }, vm.Breaks.Select(b => b.ClockedStart));
        Assert.Equal(new short?[] { 655, 830 }, vm.Breaks.Select(b => b.ClockedEnd));
    }

    [Fact]
    public void Generate_sets_reasons_on_rows_not_yet_saved()
    {
        // 990 is 30 minutes past the 960 end, beyond the grace.
        var late = Assert.Single(TA.Gen(TA.Clocks(TA.Day, 480, 990), new List<EmployeeActivity> { TA.Ea(1, 480, 960) }));
        Assert.True(late.Reasons.LateOut);
        // A single punch leaves the end unpaired.
        var missed = Assert.Single(TA.Gen(TA.Clocks(TA.Day, 480), new List<EmployeeActivity> { TA.Ea(1, 480, 960) }));
        Assert.True(missed.Reasons.MissedPunch);
        // Punches with no shift still make a row, timed by the punches and with no scheduled
        // start.
        var unscheduled = Assert.Single(TA.Gen(TA.Clocks(TA.Day, 600, 700)));
        Assert.True(unscheduled.Reasons.MissingSchedule);
        Assert.Equal(((short?)600, (short?)700, (short?)null), (unscheduled.ClockedStart, unscheduled.ClockedEnd, unscheduled.ScheduledStart));
    }

    [Fact]
    public void Generate_takes_nearest_punch_within_interval_and_makes_extra_breaks_of_leftovers()
    {
        // 5 punches for a shift without breaks: not positional, so the nearest to 480 and 960 are used.
        var vm = Assert.Single(TA.Gen(TA.Clocks(TA.Day, 478, 600, 630, 700, 963), new List<EmployeeActivity> { TA.Ea(1, 480, 960) }));
        // 478 and 963 are within the 5-minute grace, so Start and End snap to 480 and 960 and both
        // count as matching.
        Assert.Equal(((short?)478, (short?)963, (short?)480, (short?)960), (vm.ClockedStart, vm.ClockedEnd, vm.Start, vm.End));
        Assert.True(vm.StartMatches && vm.EndMatches);
        // The three leftover punches are paired in order as extra breaks; the odd one, 700, has no
        // end.
        Assert.Equal(new short?[] { 600, 700 }, vm.Breaks.Select(b => b.ClockedStart));
        Assert.Equal(new short?[] { 630, null }, vm.Breaks.Select(b => b.ClockedEnd));
    }

    [Fact]
    public void Generate_hangs_later_shifts_off_the_first_and_splits_punches_at_the_gap_midpoint()
    {
        // The gap between the shifts runs 720-900, with its midpoint at 810. 720 falls before it
        // and 900 after, so each shift gets its own pair.
        var vm = Assert.Single(TA.Gen(TA.Clocks(TA.Day, 480, 720, 900, 1080),
            new List<EmployeeActivity> { TA.Ea(1, 480, 720) }, new List<EmployeeActivity> { TA.Ea(1, 900, 1080) }));
        Assert.Equal(((short?)480, (short?)720), (vm.ClockedStart, vm.ClockedEnd));
        // The second shift hangs off the first row rather than being a row of its own.
        Assert.Equal(((short?)900, (short?)1080), (vm.SecondShift.ClockedStart, vm.SecondShift.ClockedEnd));
        Assert.Null(vm.ThirdShift);
    }

    [Fact]
    public void Generate_drops_unclocked_oncall_rows_and_hides_todays_open_rows()
    {
        // An on-call shift with no punches produces no row.
        Assert.Empty(TA.Gen(new List<ClockInOut>(), new List<EmployeeActivity> { TA.Ea(5, 480, 960) }));
        TA.Init();
        // A punch at 00:01 today gives no row.
        var today = TAViewModel.Generate(TA.Clocks(DateTime.Today, 1), new List<List<TAItem>>(), new Dictionary<DateTime, List<List<EmployeeActivity>>>(),
            new List<Employee> { TA.Emp() }, false, TA.Zone(), new Schedule());
        Assert.Empty(today);
    }

    [Fact]
    public void Generate_assigns_punches_by_business_day_start()
    {
        TA.Init(new SystemOptions { BusinessDayStart = 360 });
        // 02:00 on the day after belongs to this business day; a punch before 06:00 of this day does not.
        var rows = TAViewModel.Generate(TA.Clocks(TA.Day, 1200, 1560), new List<List<TAItem>>(), new Dictionary<DateTime, List<List<EmployeeActivity>>>(),
            new List<Employee> { TA.Emp() }, false, TA.Zone(), new Schedule());
        var vm = Assert.Single(rows);
        // The end stays as 1560 minutes rather than wrapping to 120.
        Assert.Equal((TA.Day, (short?)1200, (short?)1560), (vm.Date, vm.ClockedStart, vm.ClockedEnd));
    }

    [Fact]
    public void Generate_uses_saved_items_and_unlinks_vanished_punches()
    {
        // Saved header: its start clock, id 1, matches the 470 punch, and its end clock, id 99,
        // matches no punch.
        var header = new TAItem { Type = 0, EmployeeID = 7, Date = TA.Day, Num = 0, Start = 480, End = 900, StartClockID = 1, EndClockID = 99, TAReconciliationID = 5 };
        header.Reasons = new TAReconciliationReasons { TAReconciliationID = 5, LateIn = true };
        var vm = Assert.Single(TA.Gen(TA.Clocks(TA.Day, 470), new List<List<TAItem>> { new() { header } }, TA.Zone(), new List<EmployeeActivity> { TA.Ea(1, 480, 960) }));
        // Start and End come from the saved item, not the schedule. The missing punch leaves
        // ClockedEnd empty.
        Assert.Equal(((short?)480, (short?)900, (short?)470, (short?)null, (short?)480), (vm.Start, vm.End, vm.ClockedStart, vm.ClockedEnd, vm.ScheduledStart));
        // The saved header is changed in place: its end clock link is cleared and its ChangeType
        // becomes 2.
        Assert.Equal(((byte)2, (long?)null), (header.ChangeType, header.EndClockID));
        // A saved reconciliation keeps its own reasons.
        Assert.True(vm.Reasons.LateIn);
        Assert.False(vm.Reasons.EarlyIn);
    }

    [Fact]
    public void MergeShifts_moves_punches_and_blanks_the_other_row()
    {
        var first = Assert.Single(TA.Gen(TA.Clocks(TA.Day, 480, 720, 900, 1080),
            new List<EmployeeActivity> { TA.Ea(1, 480, 720) }, new List<EmployeeActivity> { TA.Ea(1, 900, 1080) }));
        var second = first.SecondShift;
        first.Start = 480;
        first.End = 1080;

        // The second row is merged into the first, which already has its Start and End widened by
        // hand to 480-1080.
        var merged = TAViewModel.MergeShifts(first, new List<TAViewModel> { second }, 1, TA.Emp(), TA.Zone());

        Assert.Equal(((short?)480, (short?)1080, (short?)480, (short?)720), (merged.Start, merged.End, merged.ClockedStart, merged.ClockedEnd));
        Assert.Empty(merged.Breaks); // the end is matched at 720, and later punches are dropped with it
        // The merged row records the other row's 900-1080 span in this fixed text form.
        Assert.Equal("900 - 1080 (0 - 0) ", merged.MergedShifts);
        Assert.True(second.IsMerged);
        // The absorbed row is blanked: zero times and no punches, so it is no longer an exception.
        Assert.Equal(((short?)0, (short?)0, 0), (second.Start, second.End, second.CioShift.Count));
        Assert.False(second.IsException);
        Assert.Empty(merged.TaShiftToRemove);
        // A row with no punches throws when merged.
        Assert.Throws<ArgumentOutOfRangeException>(() => TAViewModel.MergeShifts(new TAViewModel { CioShift = new List<ClockInOut>() }, new List<TAViewModel>(), 1, TA.Emp(), TA.Zone()));
    }

    [Fact]
    public void Row_flags_classify_for_review()
    {
        TA.Init();
        var zone = TA.Zone();
        // A paid row with both times and no breaks is not an exception.
        var vm = new TAViewModel(zone) { Start = 480, End = 960, Paid = true, Breaks = new List<TAViewModel>() };
        Assert.False(vm.IsException);
        // A break with a start and no end makes the row an exception.
        vm.Breaks.Add(new TAViewModel(zone) { Start = 720 });
        Assert.True(vm.IsException);
        // The row holds the zone object itself, so changing TAIgnoreBreaks afterwards changes the
        // row's result.
        zone.TAIgnoreBreaks = true;
        Assert.False(vm.IsException);
        // A second shift makes the row an exception even when breaks are ignored.
        vm.SecondShift = new TAViewModel(zone);
        Assert.True(vm.IsException);

        Assert.False(new TAViewModel(zone) { Start = 480, End = 600, ScheduledStart = 480, ScheduledEnd = 600 }.IsAbsentException);
        Assert.False(new TAViewModel(zone) { Start = 0, End = 0 }.IsAbsentException);
        // 480-540 against a scheduled 480-600 is a short shift and is flagged; equal times, or
        // both at 0, are not.
        Assert.True(new TAViewModel(zone) { Start = 480, End = 540, ScheduledStart = 480, ScheduledEnd = 600 }.IsAbsentException);
        Assert.True(new TAViewModel(zone) { Start = 480 }.IsAbsentException);

        // An End of 0 after a non-zero Start reads as 1440, the end of the day; with Start 0 it
        // stays 0.
        Assert.Equal((short?)1440, new TAViewModel { Start = 1200, End = 0 }.End);
        Assert.Equal((short?)0, new TAViewModel { Start = 0, End = 0 }.End);
    }

    [Fact]
    public void ShouldSave_follows_set_times_unmatched_clocks_and_breaks()
    {
        // Set times with no matching punch need saving, and a matching start does not.
        Assert.True(new TAViewModel { Start = 480, End = 960 }.ShouldSave);
        Assert.True(new TAViewModel { Start = 480 }.ShouldSave);
        Assert.False(new TAViewModel { Start = 480, StartMatches = true }.ShouldSave);
        var brk = new TAViewModel { TaShift = new List<TAItem> { new() { ChangeType = 2 } } };
        // A break row whose item has a ChangeType other than 0 makes the parent savable.
        Assert.True(new TAViewModel { Breaks = new List<TAViewModel> { brk } }.ShouldSave);
        brk.TaShift[0].ChangeType = 0;
        Assert.False(new TAViewModel { Breaks = new List<TAViewModel> { brk } }.ShouldSave);
    }

    [Fact]
    public void Paid_absence_disputes_decisions_and_strings()
    {
        TA.Init();
        var vm = new TAViewModel { ScheduledShift = new List<EmployeeActivity> { TA.Ea(4, 480, 960) } };
        // A shift made only of activity 4, paid but absent, is a full paid absence. Adding work
        // makes it partial.
        Assert.True(vm.IsPaidAbsent);
        Assert.False(vm.IsPartialPaidAbsent);
        Assert.Equal("VAC", vm.PaidAbsentActivitiesString);
        vm.ScheduledShift.Add(TA.Ea(1, 960, 1020));
        Assert.False(vm.IsPaidAbsent);
        Assert.True(vm.IsPartialPaidAbsent);

        var item = new TAItem { EmployeeDecision = new TAEmployeeDecision { TimeCardStatus = TimeCardStatus.Disputed, Comment = "late bus" } };
        vm.TaShift = new List<TAItem> { new(), item };
        // Any disputed item in TaShift marks the row, not just the current one.
        Assert.True(vm.IsDisputed);
        vm.TaItem = item;
        // The decision is copied into a new object, so later edits do not touch the saved item.
        vm.UpdateEmployeeDecision();
        Assert.Equal("late bus", vm.EmployeeDecision.Comment);
        Assert.NotSame(item.EmployeeDecision, vm.EmployeeDecision);

        var row = new TAViewModel { Date = TA.Day, ClockedStart = 480, CioShift = TA.Clocks(TA.Day, 480, 600), Breaks = new List<TAViewModel>() };
        // Punches other than the clocked start are listed as short times.
        Assert.Equal(TA.Day.AddMinutes(600).ToShortTimeString(), row.AdditionalClocksString);
        row.ClockedEnd = 900;
        // Once ClockedEnd is 900, which matches no punch, reading the string throws.
        Assert.Throws<InvalidOperationException>(() => row.AdditionalClocksString);
        // Each activity gives its start minute and activity id; ends are left out.
        Assert.Equal("480,1,750,3", new TAViewModel { ReallocatedShift = new List<EmployeeActivity> { TA.Ea(1, 480, 720), TA.Ea(3, 750, 780) } }.ReallocatedShiftString);
    }

    [Fact]
    public void CalculateScheduledPaid_sums_paid_spans()
    {
        var acts = TA.Acts();
        var shift = new List<EmployeeActivity> { TA.Ea(1, 480, 720), TA.Ea(3, 720, 750), TA.Ea(1, 750, 990) };
        var vm = new TAViewModel { TaItem = new TAItem { Type = 0 }, ScheduledShift = shift };
        vm.CalculateScheduledPaid(acts);
        // Unpaid 720-750 is excluded: 240 + 240 = 480 paid minutes.
        Assert.Equal((short?)480, vm.TaItem.ScheduledPaid);

        var saved = new TAViewModel { TaItem = new TAItem { Type = 0 }, ScheduledShift = shift, OriginalScheduledPaid = 300 };
        saved.CalculateScheduledPaid(acts);
        // A value already saved in OriginalScheduledPaid is kept instead of recomputed.
        Assert.Equal((short?)300, saved.TaItem.ScheduledPaid);
        var brk = new TAViewModel { TaItem = new TAItem { Type = 1 }, ScheduledShift = shift };
        brk.CalculateScheduledPaid(acts);
        // Only header items, Type 0, get a sum; a break item gets null.
        Assert.Null(brk.TaItem.ScheduledPaid);
        var none = new TAViewModel { TaItem = new TAItem { Type = 0 } };
        none.CalculateScheduledPaid(acts);
        // No scheduled shift sums to 0.
        Assert.Equal((short?)0, none.TaItem.ScheduledPaid);

        var item = new TAItem();
        item.CalculateScheduledPaid(acts, shift);
        Assert.Equal((short?)480, item.ScheduledPaid);
        // The TAItem overload gives null, not 0, for a null shift.
        item.CalculateScheduledPaid(acts, null);
        Assert.Null(item.ScheduledPaid);
    }
}
