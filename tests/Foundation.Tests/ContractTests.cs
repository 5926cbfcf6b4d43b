/*
 * Checks EmployeeContract's balance arithmetic for a single 2400-minute weekly contract over the
 * shared four-week reconciliation period. The week and day results prorate a contract that starts
 * or ends inside a week, and they are 0 outside the period or after the end. The payroll result
 * sets the contracted total for the whole period and a balance in which a surplus of worked
 * minutes reads negative.
 */
using DORLALIA.Services.Foundation.EmployeeManagement;
using Xunit;

namespace Foundation.Tests;

public class ContractTests
{
    // A four-week reconciliation period from Monday 2024-03-04; 2400 contracted minutes a week.
    static readonly DateTime Mon = new(2024, 3, 4);
    /// <summary>
    /// Mon plus 27 days is Sunday 2024-03-31, so the period covers exactly four seven-day weeks.
    /// </summary>
    static readonly ContractPeriod Period = new()
    {
        ReconciliationPeriodStart = Mon, ReconciliationPeriodEnd = Mon.AddDays(27), NoOfDaysInContractPeriod = 7, NoOfWeeksInReconciliationPeriod = 4,
    };

    /// <summary>
    /// Builds a contract with one 2400-minute row running from start to the optional end.
    /// </summary>
    static EmployeeContract Contract(DateTime start, DateTime? end = null) =>
        new(7) { Contracts = new List<Contract> { new(start, end, 2400, null) } };

    [Fact]
    public void CalculateContractBalanceForWeek_gives_the_contracted_minutes_of_the_week()
    {
        Assert.Equal(2400m, Contract(new DateTime(2024, 1, 1)).CalculateContractBalanceForWeek(Mon, Mon.AddDays(6), 1, Period, false));
    }

    [Fact]
    public void Contracts_starting_mid_week_are_spread_over_six_days_with_sunday_free()
    {
        // The final flag sets the daily rate: true divides 2400 by six (400 a day) and false by
        // seven. For the false case, 5 × 2400 / 7 ≈ 1714.29 is expected as a whole 1714, while the
        // day share further down is not rounded.
        var wednesday = Contract(Mon.AddDays(2));
        Assert.Equal(1600m, wednesday.CalculateContractBalanceForWeek(Mon, Mon.AddDays(6), 1, Period, true));   // Wed-Sat at 400
        Assert.Equal(1714m, wednesday.CalculateContractBalanceForWeek(Mon, Mon.AddDays(6), 1, Period, false));  // five days at 2400/7
        Assert.Equal(2400m, wednesday.CalculateContractBalanceForWeek(Mon.AddDays(7), Mon.AddDays(13), 1, Period, true));
        var endsWednesday = Contract(new DateTime(2024, 1, 1), Mon.AddDays(9));
        Assert.Equal(1200m, endsWednesday.CalculateContractBalanceForWeek(Mon.AddDays(7), Mon.AddDays(13), 1, Period, true)); // Mon-Wed at 400
        // The week after the contract ends gives 0, not a negative value.
        Assert.Equal(0m, endsWednesday.CalculateContractBalanceForWeek(Mon.AddDays(14), Mon.AddDays(20), 1, Period, true));
    }

    [Fact]
    public void CalculateContractBalanceForDate_gives_the_day_share_inside_the_period_only()
    {
        var c = Contract(new DateTime(2024, 1, 1));
        Assert.Equal(2400m / 7, c.CalculateContractBalanceForDate(Mon.AddDays(1), 1, Period, false));
        // Sunday 2024-03-03 lies before the period start, so it gives 0 even though the contract
        // is active then.
        Assert.Equal(0m, c.CalculateContractBalanceForDate(Mon.AddDays(-1), 1, Period, false));
    }

    [Theory]
    [InlineData(500, 0, -400)]   // 10000 worked against 9600: a surplus reads negative
    [InlineData(450, 0, 600)]    // 9000 worked: a deficit reads positive
    [InlineData(450, 1000, -400)] // the carried balance is added first
    public void CalculateBalanceForPayrollPeriod_sets_total_and_inverted_balance(int perDay, int carried, int expected)
    {
        var c = Contract(new DateTime(2024, 1, 1));
        c.CalculatedContractBalance = carried;
        // i % 7 < 5 picks Monday to Friday in each week, 20 days in all, so 500 a day totals 10000
        // and 450 totals 9000.
        c.HoursWorked = Enumerable.Range(0, 28).Where(i => i % 7 < 5).Select(i => new HoursWorked(Mon.AddDays(i), perDay, 0)).ToList();
        // The contracted total covers the whole period, 4 × 2400 = 9600, even though only the
        // first week is passed.
        c.CalculateBalanceForPayrollPeriod(1, Period, Mon, Mon.AddDays(6), false);
        Assert.Equal((9600m, (decimal)expected), (c.ContractTotal, c.ContractBalance));
        // GetContractBalance(100) is expected to be the balance minus 100, so -400 becomes -500.
        Assert.Equal(expected - 100m, c.GetContractBalance(100));
    }
}
