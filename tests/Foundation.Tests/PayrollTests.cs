/*
 * Tests the weekly payroll minute calculators for several pay-rule sets, the per-employee minute
 * rollups and the monthly wage costing. Static helpers build the shared week, the reconciliation
 * period, the contract, the minute blocks and the per-minute zone rules. Each test feeds blocks
 * into a calculator day by day, then checks the bucket totals and the contract balance that the
 * weekly calculations update through a ref argument.
 */
using DORLALIA.Services.Foundation.Base.Estate;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.EmployeeManagement;
using Xunit;
using W = DORLALIA.Services.Foundation.Common.ActivityWorkTypes;

namespace Foundation.Tests;

public class PayrollTests
{
    // Week Monday 2024-03-04 to Sunday 2024-03-10 inside a four-week period; 2400 contracted minutes a week.
    static readonly DateTime Mon = new(2024, 3, 4);
    static readonly DateTime Sun = Mon.AddDays(6);
    static readonly ContractPeriod Period = new()
    {
        ReconciliationPeriodStart = Mon, ReconciliationPeriodEnd = Mon.AddDays(27), NoOfDaysInContractPeriod = 7, NoOfWeeksInReconciliationPeriod = 4,
    };
    static EmployeeContract Contract() => new(7) { Contracts = new List<Contract> { new(new DateTime(2024, 1, 1), null, 2400, null) } };

    /// <summary>
    /// M makes one block of a work type from a start minute to an end minute of the day, with its
    /// length as end minus start, so M(W.Regular, 480, 960) is 480 minutes.
    /// </summary>
    static DailyMinutes M(W type, int start, int end, int typeId = 1) => new((short)start, (short)end, end - start, type, typeId);
    static List<DailyMinutes> L(params DailyMinutes[] m) => m.ToList();
    /// <summary>
    /// Rules makes one ZoneRule per minute in [from, to), keyed by that minute, with the multiplier
    /// set for the given status.
    /// </summary>
    static Dictionary<int, ZoneRule> Rules(int from, int to, double multiplier, byte status = 1) =>
        Enumerable.Range(from, to - from).ToDictionary(m => m, m => new ZoneRule((short)m, multiplier, multiplier)
        { Multipliers = new List<ZoneRuleMultiplier> { new() { EmployeeStatusID = status, Multiplier = multiplier } } });

    static PayrollEmployee Emp(byte status, string title = null) => new() { EmployeeID = 7, EmployeeStatusID = status, JobTitle = title, OvertimeEligible = true };

    /// <summary>
    /// The DE test week has 240 late regular minutes on Monday and Tuesday, and 480 holiday minutes
    /// on Wednesday. Thursday has 480 vacation and 120 unpaid sick minutes, and Sunday has 300
    /// regular minutes. The value 30 is passed for Tuesday.
    /// </summary>
    static DEWeeklyMinutes DEWeek(PayrollEmployee emp)
    {
        var zone = new Zone { ZoneRules = new Dictionary<byte, List<ZoneRule>> { [(byte)DayOfWeek.Monday] = new() } };
        var night = Rules(1320, 1440, 1);
        var week = new DEWeeklyMinutes(Mon, Sun);
        week.AddToWeeklyMinutes(emp, Mon, L(M(W.Regular, 1200, 1440)), 0, zone, night, null);                 // 120 night minutes
        week.AddToWeeklyMinutes(emp, Mon.AddDays(1), L(M(W.Regular, 1200, 1440)), 30, zone, night, null);     // not a night-rule day
        week.AddToWeeklyMinutes(emp, Mon.AddDays(2), L(M(W.Holiday, 480, 960)), 0, zone, night, null);
        week.AddToWeeklyMinutes(emp, Mon.AddDays(3), L(M(W.Vacation, 480, 960), M(W.SickUnpaid, 960, 1080)), 0, zone, night, null);
        week.AddToWeeklyMinutes(emp, Sun, L(M(W.Regular, 600, 900)), 0, zone, night, null);
        return week;
    }

    [Fact]
    public void DE_weekly_minutes_fill_their_buckets()
    {
        // The 1740 is every block except the 120 unpaid sick minutes. Sunday's 300 regular minutes
        // become the Sunday premium, and Tuesday's 30 becomes StatHolidayMinutes.
        var w = DEWeek(Emp(3));
        Assert.Equal((1740d, 1740d, 720d, 60d, 300d, 480d, 120d, 30d),
            (w.MinutesWorked, w.BasicPayMinutes, w.BankHolidayWorkedMinutes, w.NightWorkMinutes, w.SundayPremiumMinutes, w.PaidVacationMinutes, w.UnpaidSickMinutes, w.StatHolidayMinutes));
    }

    [Theory]
    [InlineData(3, null, 420, 520)]            // 1740 + 300 + 720 + 60 worked against 2400; 100 carried in
    [InlineData(3, "Store Manager", 180, 280)] // the first 240 surplus minutes are waived
    [InlineData(4, null, 420, 520)]
    [InlineData(1, null, 0, 0)]                // other statuses get nothing
    public void DE_overtime_and_contract_by_status(byte status, string title, double ot, double contract)
    {
        var emp = Emp(status, title);
        var w = DEWeek(emp);
        decimal running = 0;
        // The balance starts at 0 and ends equal to the week's contract minutes, which are the
        // overtime plus the 100 carried in.
        w.CalculateWeeklyOTAndContract(emp, Contract(), Mon, Sun, new Zone(), Period, true, 100, ref running);
        Assert.Equal((ot, contract, (decimal)contract), (w.WeeklyOTMinutes, w.WeeklyContractMinutes, running));
    }

    [Fact]
    public void DE_students_are_capped_by_the_status_of_the_week()
    {
        var emp = Emp(3);
        // History holds the status before its change date, so the employee is status 5 during the
        // test week and status 3 from the next Monday. Capping by the next Monday therefore
        // changes nothing, while capping by the test Monday applies the cap.
        emp.EmployeeHistory.Add(new EmployeeHistoryItem { ChangeDate = Mon.AddDays(7), EmployeeStatusID = 5 }); // a student until next week
        var w = DEWeek(emp);
        w.CapStudentMinutes(emp, Mon.AddDays(7));
        Assert.Equal(1740d, w.BasicPayMinutes);
        w.CapStudentMinutes(emp, Mon);
        Assert.Equal((690d, 480d), (w.BasicPayMinutes, w.PaidVacationMinutes)); // 2220 held to 1170, taken from basic pay first
    }

    [Fact]
    public void Selvevo_weekly_minutes_and_contract()
    {
        var emp = Emp(1);
        var w = new SelvevoWeeklyMinutes(Mon, Sun);
        // AllMinutes 1200 is every block except the 40 minutes of unpaid leave.
        w.AddToWeeklyMinutes(emp, Mon, L(M(W.Regular, 480, 960), M(W.KeyHolder, 960, 1020), M(W.SickUnpaid, 1020, 1080)), 0, new Zone(), null);
        w.AddToWeeklyMinutes(emp, Mon.AddDays(1), L(M(W.JuryService, 480, 960), M(W.LongTermSick, 0, 120), M(W.LeaveUnpaid, 960, 1000)), 0, new Zone(), null);
        Assert.Equal((1020d, 1080d, 60d, 480d, 60d, 120d, 1200d),
            (w.MinutesWorked, w.AdditionalMinutes, w.MiscPayMinutes, w.JuryServiceMinutes, w.UnpaidSickMinutes, w.LongTermSickMinutes, w.AllMinutes));

        decimal running = 10;
        // The 1080 counted minutes less the 2400 contract give -1320, and adding the running 10
        // leaves -1310. Status 0 gets no contract minutes and leaves the balance alone.
        w.CalculateWeeklyContract(emp, Contract(), Mon, Sun, new Zone(), Period, false, 100, ref running);
        Assert.Equal((-1320d, -1310m), (w.WeeklyContractMinutes, running)); // unpaid sick counts toward the contract
        running = 0;
        w.CalculateWeeklyContract(Emp(0), Contract(), Mon, Sun, new Zone(), Period, true, 100, ref running);
        Assert.Equal((0d, 0m), (w.WeeklyContractMinutes, running));
    }

    [Fact]
    public void Netherlands_daily_overtime_allowances_and_dinner()
    {
        var emp = Emp(2);
        // 09:00 to 21:00 on an 8 h threshold; 19:00-20:00 is a 1.5 rule, 20:00-21:00 a 2.0 rule.
        var rules = Rules(1140, 1200, 1.5).Concat(Rules(1200, 1260, 2.0)).ToDictionary(kv => kv.Key, kv => kv.Value);
        var w = new NetherlandsWeeklyMinutes(Mon, Sun);
        w.AddToWeeklyMinutes(emp, Mon, L(M(W.Regular, 540, 1260)), 0, new Zone { OvertimeThresholdByDay = 8 }, rules, null);
        Assert.Equal((720d, 120d, 120d, 60d, 60d, 1), (w.MinutesWorked, w.DailyOvertimeMinutes, w.Allowance25PercentMinutes,
            w.Allowance50PercentMinutes, w.Allowance100PercentMinutes, w.DinnerAllowance));

        // A 24-hour threshold is 1440 minutes, so the 720 minutes worked add no daily overtime and
        // the total stays 120.
        w.AddToWeeklyMinutes(emp, Mon.AddDays(1), L(M(W.Regular, 540, 1260), M(W.Holiday, 0, 60), M(W.SickUnpaid, 0, 30)), 0, new Zone { OvertimeThresholdByDay = 24 }, rules, null);
        Assert.Equal((120d, 120d, 180d, 2, 30d), (w.DailyOvertimeMinutes, w.Allowance50PercentMinutes, w.Allowance100PercentMinutes, w.DinnerAllowance, w.UnpaidSickMinutes));

        // The 1500 is both 720-minute days plus the 60 holiday minutes, without the 30 unpaid sick
        // minutes, so the result for status 2 is -900. Status 1 gets 0.
        w.CalculateWeeklyCompensation(emp, Mon, Sun, Contract(), 1, Period);
        Assert.Equal(1500d - 2400, w.Compensation108Percent);
        w.CalculateWeeklyCompensation(Emp(1), Mon, Sun, Contract(), 1, Period);
        Assert.Equal(0d, w.Compensation108Percent);
        Assert.Equal(0d, w.MinAndZeroEmployeeHours); // status 2 hours go to the compensation only
    }

    [Fact]
    public void ZaldeVia_allowances_by_weekday_base_minutes_and_contract()
    {
        // Both 960-1200 shifts overlap the 1080-1200 rules by 120 minutes. Those minutes count as
        // weekday allowance on Monday and as Saturday allowance on the sixth day, where the shift
        // info adds one meal shift and one close-duty shift.
        var rules = Rules(1080, 1200, 1.25);
        var sat = Mon.AddDays(5);
        var info = new Dictionary<DateTime, ZaldeViaShiftInfo> { [sat] = new() { MealAllowanceShift = 1, CloseDutyShift = 1 } };
        var w = new ZaldeViaWeeklyMinutes(Mon, Sun);
        w.AddToWeeklyMinutes(Emp(1), Mon, L(M(W.Regular, 960, 1200), M(W.LeaveWithoutPay, 0, 60)), 0, new Zone(), rules, info);
        w.AddToWeeklyMinutes(Emp(1), sat, L(M(W.Regular, 960, 1200), M(W.Vacation, 1200, 1260)), 0, new Zone(), rules, info);
        Assert.Equal((540d, 120d, 120d, 60d), (w.MinutesWorked, w.WeekdayAllowanceMinutes, w.SaturdayAllowanceMinutes, w.LeaveWithoutPayMinutes));
        var day = w.ZaldeViaDailyMinutes[sat];
        Assert.Equal((180d, 120d, (short)1, (short)1), (day.BaseMinutes, day.SaturdayAllowanceMinutes, day.MealAllowanceShifts, day.CloseDutyShifts));

        w.AddToWeeklyMinutes(Emp(3), sat, L(M(W.Regular, 960, 1020)), 0, new Zone(), rules, info); // a later call replaces the day
        Assert.Equal((0d, 0d), (w.ZaldeViaDailyMinutes[sat].BaseMinutes, w.ZaldeViaDailyMinutes[sat].SaturdayAllowanceMinutes));
        // Only the day record is replaced; the weekly worked total still grows by the new 60
        // minutes, from 540 to 600.
        Assert.Equal(600d, w.MinutesWorked);

        decimal running = 5;
        // The balance gains the worked minutes less the contract: 5 + 600 - 2400 = -1795.
        w.CalculateWeeklyContract(Emp(1), Contract(), Mon, Sun, new Zone(), Period, ref running);
        Assert.Equal(5m + 600 - 2400, running);
    }

    [Theory]
    [InlineData(2, new[] { DayOfWeek.Monday, DayOfWeek.Wednesday })]
    [InlineData(1, new[] { DayOfWeek.Monday })]
    [InlineData(0, new DayOfWeek[0])]
    public void GetDaysForTieredOT_takes_the_longest_overtime_days(byte limit, DayOfWeek[] expected)
    {
        // Tuesday has no overtime and is not picked, although its 540 total beats Wednesday's 500.
        // A limit of 2 takes Monday (60) and Wednesday (20), a limit of 1 takes Monday, and 0
        // takes none.
        var m = new EmployeeMinutes();
        foreach (var (day, total, ot) in new[] { (DayOfWeek.Wednesday, 500, 20), (DayOfWeek.Tuesday, 540, 0), (DayOfWeek.Monday, 600, 60), (DayOfWeek.Friday, 400, 10) })
            m.DailyMinutes[day] = new EmployeeDailyMinutes { DayOfWeek = day, TotalMinutes = total, OvertimeMinutes = ot };
        Assert.Equal(expected, m.GetDaysForTieredOT(new Zone { TieredOTDaysPerWeek = limit }));
    }

    [Fact]
    public void EmployeePayrollMinutes_rolls_up_custom_weekly_and_days_worked()
    {
        var m = new EmployeePayrollMinutes();
        // Amounts add up per code, so 30 - 10 = 20, and a zero amount leaves no entry.
        m.AddCustomPayrollMinutes("BONUS", 30);
        m.AddCustomPayrollMinutes("BONUS", -10);
        m.AddCustomPayrollMinutes("ZERO", 0);
        Assert.Equal(new Dictionary<string, int> { ["BONUS"] = 20 }, m.CustomPayrollMinutes);

        PremiumsPayrollMinutes Day(DateTime d) => new(0) { DateWorked = d, RegularMinutes = 480, OvertimeMinutes = 60, VacationMinutes = 120 };
        m.DailyPremiumsMinutes.AddRange(new[] { Day(Mon), Day(Mon.AddDays(1)) });
        // Two days of 480 regular, 60 overtime and 120 vacation minutes give 1080 worked. That is
        // regular plus daily overtime, with vacation kept separate, and there is no weekly
        // overtime.
        m.CalculateWeeklyTotalsFromDailyPremiumMinutes();
        Assert.Equal((960, 120, 0, 1080, 240), (m.WeeklyRegularMinutes, m.TotalDailyOverTime, m.WeeklyOvertimeMinutes, m.TotalMinutesWorked, m.VacationMinutes));

        m.DailyPayrollMinutes.Add(new EmployeePayrollMinutes { DateWorked = Mon.AddDays(1) });
        var borrowed = new EmployeePayrollMinutes();
        borrowed.DailyPremiumsMinutes.Add(Day(Mon.AddDays(2)));
        m.BorrowedEmployeePayrollMinutes[3] = borrowed;
        // Distinct dates are counted across the premium, payroll and borrowed records: Monday,
        // Tuesday (in two lists) and Wednesday make 3.
        Assert.Equal(3, m.GetDaysWorked());
    }

    [Fact]
    public void PremiumsPayrollMinutes_totals_slot_minutes_with_start_and_end()
    {
        var p = new PremiumsPayrollMinutes(0);
        for (int minute = 480; minute < 540; minute++) p.AddSlotMinute(minute, false, null);
        // Repeating minute 480 adds nothing, so 60 distinct slots give 60 regular minutes and End
        // 540, one past the last slot. A slot at 600 later moves End to 601.
        p.AddSlotMinute(480, false, null);
        p.CalculateTotalFromSlotMinutes();
        Assert.Equal((60, 480, 540), (p.RegularMinutes, p.Start, p.End));

        p.SlotMinutes[600] = new SlotMinuteEx { RegularMinutes = 10, OvertimeMinutes = 3, PremiumMinutes = 2 };
        p.CalculateTotalFromSlotMinutes();
        Assert.Equal((65, 3, 2, 601), (p.RegularMinutes, p.OvertimeMinutes, p.PremiumMinutes, p.End));

        p.VacationStart = 300;
        p.SickEnd = 700;
        // VacationStart 300 is earlier than Start 480 and SickEnd 700 is later than End 601, so
        // those two values are returned. With nothing recorded, the results are 1440 and 0.
        Assert.Equal((300, 700), (p.GetStartTime(), p.GetEndTime()));
        Assert.Equal((1440, 0), (new PremiumsPayrollMinutes(0).GetStartTime(), new PremiumsPayrollMinutes(0).GetEndTime()));
    }

    static Employee Paid(byte payType, double rate) => new() { EmployeeID = 7, PayTypeID = payType, PayRate = rate, EmployeeStatusID = 1 };

    [Fact]
    public void Monthly_minutes_and_wages_follow_the_pay_history()
    {
        var emp = Paid(PayrollTypes.Hourly, 20);
        emp.EmployeeHistory.Add(new EmployeeHistoryItem { ChangeDate = Mon, PayTypeID = PayrollTypes.Hourly, PayRate = 10 }); // 10 an hour before Mon
        var m = new MonthlyEmployeePayrollMinutes(emp);
        m.AddDailyMinutesWorked(Mon.AddDays(-1), L(M(W.Regular, 480, 960)));
        m.AddDailyMinutesWorked(Mon, L(M(W.Regular, 480, 960)));
        m.AddDailyMinutesWorked(Mon.AddDays(1), new List<DailyMinutes>());
        // The day before Monday is paid at the earlier rate of 10 an hour, so 8 hours at 10 plus 8
        // hours at 20 is 240. The empty day is not counted as a day worked, and recalculating
        // gives the same 240 instead of adding to it.
        m.CalculateTotalValues();
        Assert.Equal((80d + 160, 960d, 2), (m.ExtendedWages, m.MinutesWorked, m.DaysWorked));
        m.CalculateTotalValues();
        Assert.Equal(240d, m.ExtendedWages);
    }

    [Theory]
    [InlineData(PayrollTypes.Daily, 100, 8d, null, null, 100)]
    [InlineData(PayrollTypes.Weekly, 1200, 8d, 5d, null, 240)]
    [InlineData(PayrollTypes.Annual, 52000, 8d, null, 260d, 200)]
    [InlineData(PayrollTypes.Daily, 100, null, null, null, 0)]  // no factor: no cost
    [InlineData((byte)9, 100, 8d, 5d, 260d, 0)]                   // unknown pay type
    [InlineData(PayrollTypes.Daily, 100, 0d, null, null, 0)]     // infinity becomes 0
    public void Monthly_wages_convert_daily_weekly_and_annual_rates(byte payType, double rate, double? hours, double? days, double? year, double expected)
    {
        // All 480 minutes of the day, 8 hours, are paid. A daily 100 over 8 hours is 12.5 an hour,
        // giving 100. A weekly 1200 over 5 days of 8 hours is 30 an hour, giving 240. An annual
        // 52000 over 260 days of 8 hours is 25 an hour, giving 200.
        var m = new MonthlyEmployeePayrollMinutes(Paid(payType, rate), hours, days, year);
        m.AddDailyMinutesWorked(Mon, L(M(W.Regular, 480, 780), M(W.Vacation, 780, 900), M(W.Sick, 900, 960)));
        m.CalculateTotalValues();
        Assert.Equal(expected, m.ExtendedWages, 6);
    }

    [Fact]
    public void Monthly_payroll_records_by_date_and_in_total()
    {
        var m = new MonthlyEmployeePayrollMinutes(Paid(PayrollTypes.Hourly, 20));
        m.AddDailyMinutesWorked(Mon, L(new DailyMinutes(480, 720, 240.7, 30.9, W.Regular), M(W.Absent, 720, 780), M(W.Sick, 780, 840)));
        m.AddDailyMinutesWorked(Mon.AddDays(1), L(M(W.Vacation, 480, 960)));
        // The 300.7 is the 240.7 regular minutes plus the 60 absent minutes; the 871.6 adds the
        // 30.9 overtime, 60 sick and 480 vacation minutes.
        m.CalculateTotalValues();
        Assert.Equal(300.7, m.RegularMinutes, 6);
        Assert.Equal(871.6, m.TotalMinutesWorked, 6);

        // Records hold truncated whole minutes, so 300.7 becomes 300 and 30.9 becomes 30. A
        // vacation-only day leaves Start and End at 0, and passing false yields one summed record.
        var byDate = m.GetEmployeePayrollMinutes(true);
        Assert.Equal((Mon, 480, 840, 300, 30, 60), (byDate[0].DateWorked, byDate[0].Start, byDate[0].End, byDate[0].RegularMinutes, byDate[0].OvertimeMinutes, byDate[0].SickMinutes));
        Assert.Equal((0, 0, 480), (byDate[1].Start, byDate[1].End, byDate[1].VacationMinutes));
        var total = Assert.Single(m.GetEmployeePayrollMinutes(false));
        Assert.Equal((300, 30, 480, 60), (total.RegularMinutes, total.OvertimeMinutes, total.VacationMinutes, total.SickMinutes));
    }
}
