/*
 * Exercises TAUtility, which builds TAViewModel rows from a schedule, saved TAItem records and
 * clock punches, and writes them back as XML and as schedule activities. Run puts activities on
 * one schedule day in the week before the current one and calls Process; later tests pass rows
 * through ProcessTAItems and then GetTAXml, AssociateViewModelsWithSchedule or UpdateSchedule, and
 * compare a schedule day as "activity:start-end" minute strings. Times are minutes from midnight,
 * so 480 and 960 are 08:00 and 16:00. IsAutoReconcile and IsTALocked are checked in theories.
 */
using System.Collections.ObjectModel;
using DORLALIA.Client.Scheduling.Classes;
using DORLALIA.Services.Foundation.Base.Estate;
using DORLALIA.Services.Foundation.Base.Fiscal;
using DORLALIA.Services.Foundation.Base.Options;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.EmployeeManagement;
using Xunit;

namespace Foundation.Tests;

/// <summary>
/// Tests of the "TA" collection run one after another, which matters because several call TA.Init
/// and read static members such as TA.Last and TAViewModel.SystemOptions.
/// </summary>
[Collection("TA")]
public class TAUtilityTests
{
    /// <summary>
    /// DayOfWeek counts Sunday as 0, so this is the latest Sunday, or today on a Sunday; the
    /// current week runs seven days from it.
    /// </summary>
    static readonly DateTime WeekStart = DateTime.Today.AddDays(-(int)DateTime.Today.DayOfWeek);
    /// <summary>
    /// Monday of the previous week, six days before WeekStart.
    /// </summary>
    static readonly DateTime LastMonday = WeekStart.AddDays(-6);

    /// <summary>
    /// The previous and the current fiscal week; Process throws when the current one is missing
    /// (see the last case of the skip test).
    /// </summary>
    static List<FiscalWeek> Weeks() => new()
    {
        new FiscalWeek(2024, 1, 1, 1, WeekStart.AddDays(-7), WeekStart.AddDays(-1)),
        new FiscalWeek(2024, 1, 1, 2, WeekStart, WeekStart.AddDays(6)),
    };

    /// <summary>
    /// all and exceptions come back through the ref lists and first is Process's return value; one
    /// employee, one status with ID 1 and LastMonday are passed on every call.
    /// </summary>
    static (TAViewModel first, List<TAViewModel> all, List<TAViewModel> exceptions) Run(DateTime scheduleDate, int day, List<TAItem> items,
        List<ClockInOut> clocks, Employee emp, string number = null, bool exceptionsOnly = false, List<FiscalWeek> weeks = null,
        bool startLocked = false, params EmployeeActivity[] activities)
    {
        var sched = new Schedule { Date = scheduleDate };
        // With scheduleDate a Sunday, day 1 is the next Monday, which is LastMonday when
        // scheduleDate is WeekStart − 7.
        sched.Days[day].AddRange(activities);
        var all = new List<TAViewModel>();
        var exc = new List<TAViewModel>();
        var statuses = new List<EmployeeStatus> { new() { EmployeeStatusID = 1 } };
        var first = TAUtility.Process(items, weeks ?? Weeks(), TA.Acts(), sched, new SystemOptions(), ref all, ref exc, clocks, new List<Employee> { emp },
            number, exceptionsOnly, true, false, startLocked, LastMonday, statuses, TA.Zone());
        return (first, all, exc);
    }

    /// <summary>
    /// A scheduled activity from 480 to 960 minutes on LastMonday.
    /// </summary>
    static EmployeeActivity Work(int act = 1) => new(act, 7, TimeSpan.FromMinutes(480), TimeSpan.FromMinutes(960)) { BusinessDate = LastMonday };

    [Fact]
    public void Process_reconciles_a_past_week()
    {
        // Clocked in at 470, ten minutes before the scheduled 480.
        var (first, all, exc) = Run(WeekStart.AddDays(-7), 1, new List<TAItem>(), TA.Clocks(LastMonday, 470, 960), TA.Emp(), activities: Work());

        var vm = Assert.Single(all);
        Assert.Same(vm, first);
        Assert.Equal((LastMonday, (short?)470, (short?)480), (vm.Date, vm.ClockedStart, vm.ScheduledStart));
        // The difference puts the row in the exceptions list as well as in all.
        Assert.Same(vm, Assert.Single(exc));
        Assert.True(vm.IsInExceptions);
    }

    [Fact]
    public void Process_picks_by_employee_number_and_leaves_auto_reconciled_out_of_exceptions()
    {
        var clocks = TA.Clocks(LastMonday, 470, 960);
        // A matching employee number returns a row even with exceptionsOnly; "X" matches nobody
        // and gives null.
        Assert.NotNull(Run(WeekStart.AddDays(-7), 1, new List<TAItem>(), clocks, TA.Emp(), "E7", true, activities: Work()).first);
        Assert.Null(Run(WeekStart.AddDays(-7), 1, new List<TAItem>(), TA.Clocks(LastMonday, 470, 960), TA.Emp(), "X", activities: Work()).first);

        // With security level 3 the row is reconciled automatically: Start takes the scheduled 480
        // and exceptions stay empty.
        var (_, all, exc) = Run(WeekStart.AddDays(-7), 1, new List<TAItem>(), TA.Clocks(LastMonday, 470, 960), TA.Emp(security: 3), activities: Work());
        Assert.Empty(exc);
        Assert.Equal((short?)480, Assert.Single(all).Start); // auto-reconciled to the schedule
    }

    [Fact]
    public void Process_skips_today_future_weeks_and_locked_days_and_needs_the_current_week()
    {
        var today = new EmployeeActivity(1, 7, TimeSpan.FromMinutes(480), TimeSpan.FromMinutes(960)) { BusinessDate = DateTime.Today };
        // No rows in each case: today's activity, a schedule a week ahead, and a locked start.
        Assert.Empty(Run(WeekStart, (int)DateTime.Today.DayOfWeek, new List<TAItem>(), new List<ClockInOut>(), TA.Emp(), activities: today).all);
        Assert.Empty(Run(WeekStart.AddDays(7), 1, new List<TAItem>(), new List<ClockInOut>(), TA.Emp(), activities: Work()).all);
        Assert.Empty(Run(WeekStart.AddDays(-7), 1, new List<TAItem>(), TA.Clocks(LastMonday, 470, 960), TA.Emp(), startLocked: true, activities: Work()).all);
        // With only the previous fiscal week, Process throws.
        Assert.Throws<InvalidOperationException>(() =>
            Run(WeekStart.AddDays(-7), 1, new List<TAItem>(), new List<ClockInOut>(), TA.Emp(), weeks: Weeks().Take(1).ToList(), activities: Work()));
    }

    [Fact]
    public void Process_removes_saved_shifts_no_longer_in_TA_with_their_punches()
    {
        var header = new TAItem { Type = 0, EmployeeID = 7, Date = LastMonday, Num = 0, Start = 480, End = 960, StartClockID = 1 };
        var items = new List<TAItem> { header };
        var clocks = TA.Clocks(LastMonday, 480, 960);
        // The schedule holds activity 6 instead of 1; afterwards the saved item is gone and the
        // clock list keeps only ID 2, not the item's StartClockID 1.
        Run(WeekStart.AddDays(-7), 1, items, clocks, TA.Emp(), activities: Work(act: 6));
        Assert.Empty(items);
        Assert.Equal(new long[] { 2 }, clocks.Select(c => c.ClockInOutID));
    }

    [Theory]
    [InlineData(false, 3, true, true)]   // security level against the default minimum of 3
    [InlineData(false, 2, true, false)]
    [InlineData(true, 3, false, false)]  // the status flag decides
    [InlineData(true, 1, true, true)]
    public void IsAutoReconcile_uses_status_or_security_level(bool byStatus, byte security, bool statusAuto, bool expected)
    {
        TA.Init();
        var statuses = new List<EmployeeStatus> { new() { EmployeeStatusID = 1, AutoReconcile = statusAuto } };
        // Security 3 meets the default minimum and 2 does not; when the zone uses employee status,
        // the status's AutoReconcile flag decides whatever the level.
        Assert.Equal(expected, TAUtility.IsAutoReconcile(TA.Emp(security), statuses, new Zone { TAUseEmployeeStatusForAutoReconciliation = byStatus }));
    }

    [Fact]
    public void ProcessTAItems_UpdateSchedule_and_GetTAXml_write_an_unscheduled_shift_back()
    {
        var vms = TA.Gen(TA.Clocks(TA.Day, 480, 720, 750, 960));
        var vm = Assert.Single(vms);
        // The only break is then set to 720–750 and unpaid, inside a 480–960 shift.
        var br = Assert.Single(vm.Breaks);
        (vm.Start, vm.End, br.Start, br.End, br.Paid) = ((short)480, (short)960, (short)720, (short)750, false);

        // GetTAXml runs before UpdateSchedule, which returns true here.
        TAUtility.ProcessTAItems(ref vms, -99, TAViewModel.SystemOptions, TA.Zone());
        var xml = TAUtility.GetTAXml(vms);
        Assert.True(TAUtility.UpdateSchedule(TA.Acts(), vms, TA.Last, TAViewModel.SystemOptions, new ObservableCollection<Employee> { TA.Emp() }, -99,
            TAViewModel.EmployeeStatuses, TA.Zone()));

        // The unpaid break splits the shift: work (activity 1) to 720, activity 3 for the break,
        // then work from 750.
        Assert.Equal(new[] { "1:480-720", "3:720-750", "1:750-960" }, Day(TA.Last));
        var d = TA.Day.ToString("s");
        // The header is type 0 with clock IDs 1 and 4, the break type 1 with BreakNum 0 and clock
        // IDs 2 and 3; both carry ChangeType 1 and the date in sortable "s" format.
        Assert.Equal($"<ta><taItem  ChangeType=\"1\" Date=\"{d}\" EmployeeID=\"7\" End=\"960\" Num=\"0\" Start=\"480\" Type=\"0\"    StartClockID=\"1\" EndClockID=\"4\" />"
            + $"<taItem BreakNum=\"0\" ChangeType=\"1\" Date=\"{d}\" EmployeeID=\"7\" End=\"750\" Num=\"0\" Start=\"720\" Type=\"1\"    StartClockID=\"2\" EndClockID=\"3\" /></ta>", xml);
    }

    /// <summary>A saved item of employee 7's first shift; type 0 is the shift itself, clocked by punches 1 and 2.</summary>
    static TAItem Saved(DateTime date, byte type, byte? breakNum, short start, short end) => new()
        { Type = type, BreakNum = breakNum, EmployeeID = 7, Date = date, Num = 0, Start = start, End = end, StartClockID = type == 0 ? 1 : null, EndClockID = type == 0 ? 2 : null };

    [Fact]
    public void Process_orders_saved_breaks_by_number_so_UpdateSchedule_works_between_them()
    {
        // Break 1 is listed before break 0 but lies later, 800–815 against 600–615.
        var items = new List<TAItem> { Saved(LastMonday, 0, null, 480, 960), Saved(LastMonday, 1, 1, 800, 815), Saved(LastMonday, 1, 0, 600, 615) };
        var (_, all, _) = Run(WeekStart.AddDays(-7), 1, items, TA.Clocks(LastMonday, 480, 960), TA.Emp());
        // Assert.Single also returns the only row, whose End is moved from 960 to 970.
        Assert.Single(all).End = 970;
        var sched = new Schedule();
        TAUtility.ProcessTAItems(ref all, -99, TAViewModel.SystemOptions, TA.Zone());
        TAUtility.UpdateSchedule(TA.Acts(), all, sched, TAViewModel.SystemOptions, new ObservableCollection<Employee> { TA.Emp() }, -99, TAViewModel.EmployeeStatuses, TA.Zone());
        // Both breaks cut the work in time order, and the last piece ends at the new 970.
        Assert.Equal(new[] { "1:480-600", "3:600-615", "1:615-800", "3:800-815", "1:815-970" },
            sched.Days[1].OrderBy(e => e.Start).Select(e => $"{e.ActivityID}:{e.Start.TotalMinutes}-{e.End.TotalMinutes}"));
    }

    /// <summary>
    /// TA.Day's weekday picks the schedule day; activities are ordered by start and written as
    /// "activity:start-end" in minutes.
    /// </summary>
    static string[] Day(Schedule s) =>
        s.Days[(int)TA.Day.DayOfWeek].OrderBy(e => e.Start).Select(e => $"{e.ActivityID}:{e.Start.TotalMinutes}-{e.End.TotalMinutes}").ToArray();

    /// <summary>
    /// The clocked break is moved to 730–760; with Left the work before it grows to 730, with Right
    /// the earlier work keeps 720 and a separate 720–730 piece of work is added.
    /// </summary>
    [Theory]
    [InlineData(Side.Left, new[] { "1:480-730", "3:730-760", "1:760-960" })]
    [InlineData(Side.Right, new[] { "1:480-720", "1:720-730", "3:730-760", "1:760-960" })]
    public void UpdateSchedule_moves_a_scheduled_break_to_the_clocked_one(Side side, string[] expected)
    {
        var vms = TA.Gen(TA.Clocks(TA.Day, 480, 730, 760, 960), TA.Shift());
        var br = Assert.Single(vms[0].Breaks);
        (br.Start, br.End) = ((short)730, (short)760);
        var options = new SystemOptions { TAExtendSide = side };
        TAUtility.ProcessTAItems(ref vms, -99, options, TA.Zone());
        // Points the rows' scheduled activities at the instances in TA.Last before UpdateSchedule
        // edits that schedule.
        TAUtility.AssociateViewModelsWithSchedule(vms, TA.Last);
        TAUtility.UpdateSchedule(TA.Acts(), vms, TA.Last, options, new ObservableCollection<Employee> { TA.Emp() }, -99, TAViewModel.EmployeeStatuses, TA.Zone());
        Assert.Equal(expected, Day(TA.Last));
    }

    [Fact]
    public void UpdateSchedule_replaces_a_clocked_on_call_shift_with_the_work()
    {
        // Scheduled as activity 5 from 480 to 960, clocked from 470 to 900.
        var vms = TA.Gen(TA.Clocks(TA.Day, 470, 900), new List<EmployeeActivity> { TA.Ea(5, 480, 960) });
        (vms[0].Start, vms[0].End) = ((short)470, (short)900);
        TAUtility.ProcessTAItems(ref vms, -99, TAViewModel.SystemOptions, TA.Zone());
        TAUtility.UpdateSchedule(TA.Acts(), vms, TA.Last, TAViewModel.SystemOptions, new ObservableCollection<Employee> { TA.Emp() }, -99, TAViewModel.EmployeeStatuses, TA.Zone());
        // The activity-5 entry is replaced by work (activity 1) over the clocked times.
        Assert.Equal(new[] { "1:470-900" }, Day(TA.Last));
    }

    [Fact]
    public void UpdateSchedule_removes_a_zero_length_shift_and_negates_its_schedule()
    {
        // No punches and a scheduled 480–960 shift; the row's start and end are then set to 0.
        var vms = TA.Gen(new List<ClockInOut>(), new List<EmployeeActivity> { TA.Ea(1, 480, 960) });
        (vms[0].Start, vms[0].End) = ((short)0, (short)0);
        TAUtility.ProcessTAItems(ref vms, -99, TAViewModel.SystemOptions, TA.Zone());
        TAUtility.UpdateSchedule(TA.Acts(), vms, TA.Last, TAViewModel.SystemOptions, new ObservableCollection<Employee> { TA.Emp() }, -99, TAViewModel.EmployeeStatuses, TA.Zone());
        // The zero-length shift clears the day, and the saved header keeps the old schedule times
        // negated, 480 becoming −480.
        Assert.Empty(Day(TA.Last));
        var header = vms[0].TaShift[0];
        Assert.Equal(((short?)-480, (short?)-960), (header.ScheduledStart, header.ScheduledEnd));
        // Assert.Throws matches the exact type, so a plain Exception is expected with an empty
        // activity list and null employees and statuses.
        Assert.Throws<Exception>(() => TAUtility.UpdateSchedule(new List<Activity>(), vms, TA.Last, TAViewModel.SystemOptions, null, -99, null, TA.Zone()));
    }

    [Fact]
    public void AssociateViewModelsWithSchedule_swaps_in_schedule_instances_and_CorrectSchedule_rounds()
    {
        var vms = TA.Gen(TA.Clocks(TA.Day, 480, 960), new List<EmployeeActivity> { TA.Ea(1, 480, 960) });
        var copy = new Schedule();
        // The copy holds a Clone of the day's first activity, a different instance from the one in
        // TA.Last.
        copy.Days[(int)TA.Day.DayOfWeek].Add(TA.Last.Days[(int)TA.Day.DayOfWeek][0].Clone());
        TAUtility.AssociateViewModelsWithSchedule(vms, copy);
        // Assert.Same: the row now refers to the copy's instance.
        Assert.Same(copy.Days[(int)TA.Day.DayOfWeek][0], vms[0].ScheduledShift[0]);

        copy.Days[(int)TA.Day.DayOfWeek][0].End = new TimeSpan(16, 0, 40);
        // An end of 16:00:40 becomes 16:01:00.
        TAUtility.CorrectSchedule(copy);
        Assert.Equal(new TimeSpan(16, 1, 0), copy.Days[(int)TA.Day.DayOfWeek][0].End);
        // Fresh rows associated with the edited copy throw with this message.
        Assert.Equal("Schedule has been changed",
            Assert.Throws<Exception>(() => TAUtility.AssociateViewModelsWithSchedule(TA.Gen(TA.Clocks(TA.Day, 480, 960), new List<EmployeeActivity> { TA.Ea(1, 480, 960) }), copy)).Message);
    }

    [Fact]
    public void ProcessTAItems_saves_midnight_as_zero_and_keeps_spare_punches_while_GetTAXml_writes_removals()
    {
        TA.Init();
        var zone = TA.Zone();
        // 1440 minutes is midnight at the end of the day; one punch at 600 and a break at 700–730
        // with no Paid value set.
        var vm = new TAViewModel(TA.Day, zone) { EmployeeID = 7, Start = 1440, End = 1440, CioShift = TA.Clocks(TA.Day, 600),
            Breaks = new List<TAViewModel> { new(TA.Day, zone) { Start = 700, End = 730 } }, AbsentParts = new List<TAViewModel>() };
        // A saved item with Num 1 and TAReconciliationID 9 to remove; the second row has no
        // employee and empty lists.
        vm.TaShiftToRemove = new List<TAItem> { new() { Type = 0, Date = TA.Day, EmployeeID = 7, Num = 1, TAReconciliationID = 9 } };
        var vms = new List<TAViewModel> { vm, new TAViewModel(TA.Day, zone) { CioShift = new(), Breaks = new(), AbsentParts = new() } };

        TAUtility.ProcessTAItems(ref vms, -99, TAViewModel.SystemOptions, zone);
        var header = vm.TaShift.Single(t => t.Type == 0);
        // 1440 is saved as 0, and ID 1 is kept in AdditionalClockIDs.
        Assert.Equal(((short?)0, (short?)0, 1L), (header.Start, header.End, header.AdditionalClockIDs.Single()));
        Assert.Equal((byte)1, vm.TaShift.Single(t => t.BreakNum == 0).Type); // unknown paid becomes unpaid when paid breaks are hidden

        var xml = TAUtility.GetTAXml(vms);
        Assert.Contains("AdditionalClockIDs=\"1\"", xml);
        // The removal is written with ChangeType 3 and its TAReconciliationID, with no start or
        // end.
        Assert.Contains("ChangeType=\"3\" Date=\"" + TA.Day.ToString("s") + "\" EmployeeID=\"7\"  Num=\"1\"  Type=\"0\" TAReconciliationID=\"9\"", xml);
        // Header, break and removal give three elements.
        Assert.Equal(3, xml.Split("<taItem").Length - 1); // the second row has nothing to save
        header.TAWorkerID = 12;
        xml = TAUtility.GetTAXml(vms);
        // Setting TAWorkerID adds a TaWorkerID attribute to the first element, and the XML still
        // parses.
        Assert.Equal("12", (string)System.Xml.Linq.XDocument.Parse(xml).Root!.Elements().First().Attribute("TaWorkerID")); // well-formed, TaWorkerID quoted
    }

    [Fact]
    public void ProcessTAItems_changes_a_break_without_touching_an_absence_of_the_same_number()
    {
        // An absence (type 4) and a break (type 1) share BreakNum 0.
        var absence = Saved(TA.Day, 4, 0, 900, 960);
        var vms = TA.Gen(TA.Clocks(TA.Day, 480, 960), new List<List<TAItem>> { new() { Saved(TA.Day, 0, null, 480, 960), absence, Saved(TA.Day, 1, 0, 700, 730) } }, TA.Zone());
        Assert.Single(vms[0].Breaks).Paid = true;
        // With TAShowPaidBreak on, the break now marked Paid becomes type 2 while the absence
        // keeps type 4 and 900–960.
        TAUtility.ProcessTAItems(ref vms, -99, TAViewModel.SystemOptions, new Zone { TAShowPaidBreak = true });
        Assert.Equal(((byte)4, (short?)900, (short?)960), (absence.Type, absence.Start, absence.End));
        Assert.Equal((byte)2, vms[0].TaShift.Single(t => t.Type != 0 && t != absence).Type);
    }

    [Fact]
    public void ProcessTAItems_saves_a_shift_that_has_no_punch_list()
    {
        TA.Init();
        // CioShift is left out of the initializer; the shift is still saved as one header item
        // with ChangeType 1.
        var vms = new List<TAViewModel> { new(TA.Day, TA.Zone()) { EmployeeID = 7, Start = 480, End = 960, Breaks = new(), AbsentParts = new() } };
        TAUtility.ProcessTAItems(ref vms, -99, TAViewModel.SystemOptions, TA.Zone());
        var header = Assert.Single(vms[0].TaShift);
        Assert.Equal(((short?)480, (short?)960, (byte)1), (header.Start, header.End, header.ChangeType));
    }

    /// <summary>
    /// The lock point is the period end plus one day plus the offset in hours: midnight after the
    /// Sunday end, plus 12 h, is 12:00 Monday, so 13:00 is locked and 11:00 is not.
    /// </summary>
    [Theory]
    [InlineData("2024-03-10", "2024-03-11T13:00", false, 12, true)]  // Sunday period end + 1 day + 12 h has passed
    [InlineData("2024-03-10", "2024-03-11T11:00", false, 12, false)]
    [InlineData("2024-03-10", "2024-03-11T13:00", true, 12, false)]  // may edit locked records
    [InlineData("2024-03-10", "2024-03-11T13:00", false, -1, false)] // locking off
    [InlineData("2024-03-12", "2024-03-11T13:00", false, 12, false)] // belongs to the next period
    public void IsTALocked_locks_after_the_period_end_and_offset(string date, string server, bool mayEdit, short offset, bool expected)
    {
        // Parsed with the invariant culture so the ISO strings read the same on any machine.
        DateTime D(string s) => DateTime.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        var periodEnd = D("2024-03-10");
        Assert.Equal(expected, TAUtility.IsTALocked(D(date), new SystemOptions(), D(server), mayEdit, periodEnd, periodEnd.AddDays(7), offset));
        // The overload taking a short offset and the one reading Zone.TALockOffsetHours give the
        // same answer in each case.
        Assert.Equal(expected, TAUtility.IsTALocked(D(date), new SystemOptions(), D(server), mayEdit, periodEnd, periodEnd.AddDays(7), new Zone { TALockOffsetHours = offset }));
        // A null Zone gives not locked in all five cases.
        Assert.False(TAUtility.IsTALocked(D(date), new SystemOptions(), D(server), mayEdit, periodEnd, periodEnd.AddDays(7), (Zone)null));
    }
}
