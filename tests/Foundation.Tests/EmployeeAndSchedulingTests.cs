/*
 * Covers several employee and scheduling rules: status lookup from history, balance storage by
 * date, punch-state mapping, schedule ordering, activity cloning and the selling-hours calculation
 * on Allocation. Each test is independent, and the theories run the same setup with different
 * dates, punch types or allocation types.
 */
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.EmployeeManagement;
using DORLALIA.Services.Foundation.Scheduling;
using Xunit;

namespace Foundation.Tests
{
    public class EmployeeAndSchedulingTests
    {
        [Theory]
        [InlineData(2024, 2, 1, 2)]
        [InlineData(2024, 3, 1, 3)]
        [InlineData(2024, 5, 10, 3)]
        [InlineData(2024, 7, 1, 4)]
        public void StatusOnDateComesFromHistory(int y, int m, int d, byte expected)
        {
            // Each history entry holds the status in force before its ChangeDate. Dates before the
            // earlier change give 2, dates from the earlier change up to the later one give 3, and
            // dates from the later change on give the current status 4. The change day itself
            // counts as after the change. The entries are added latest first and are still
            // resolved by date.
            var e = new PayrollEmployee { EmployeeStatusID = 4 };
            e.EmployeeHistory.Add(new EmployeeHistoryItem { ChangeDate = new DateTime(2024, 6, 1), EmployeeStatusID = 3 });
            e.EmployeeHistory.Add(new EmployeeHistoryItem { ChangeDate = new DateTime(2024, 3, 1), EmployeeStatusID = 2 });
            Assert.Equal(expected, e.GetEmployeeStatusForDate(new DateTime(y, m, d)));
            // With no history, the current status is returned.
            Assert.Equal(4, new PayrollEmployee { EmployeeStatusID = 4 }.GetEmployeeStatusForDate(new DateTime(y, m, d)));
        }

        [Fact]
        public void BalancesAreKeptPerDateAndUpdatedInPlace()
        {
            var b = new EmployeeBalances(1, "001", "E1", "Ann");
            // A balance added without a date is stored under DateTime.MinValue.
            b.AddEmployeeBalance(10, 20);
            var d = new DateTime(2024, 3, 4);
            b.AddEmployeeBalance(d, 1, 2);
            var entry = b.EmployeeBalanceByDate[d];
            // A second add for the same date updates the existing entry in place instead of
            // replacing it. The reference taken earlier therefore sees 5 and 6, and the count
            // stays 2.
            b.AddEmployeeBalance(d, 5, 6);
            Assert.Equal(2, b.EmployeeBalanceByDate.Count);
            Assert.Equal(10, b.EmployeeBalanceByDate[DateTime.MinValue].ContractBalance);
            Assert.Same(entry, b.EmployeeBalanceByDate[d]);
            Assert.Equal(5, entry.ContractBalance);
            Assert.Equal(6, entry.VacationBalance);
        }

        [Theory]
        [InlineData(PunchTypes.In, "E")]
        [InlineData(PunchTypes.BreakIn, "E")]
        [InlineData(PunchTypes.Out, "U")]
        [InlineData(PunchTypes.None, "U")]
        public void PunchStateMapsInPunchesToE(PunchTypes type, string expected)
        {
            // BreakIn maps to the same "E" state as In, while Out and None both map to "U".
            Assert.Equal(expected, new ClockPunch(540, type).GetPunchState());
        }

        [Fact]
        public void ManagementSchedulesSortByStartOnly()
        {
            AtAGlanceManagementSchedule S(int id, int startHour) => new AtAGlanceManagementSchedule(id, "n", TimeSpan.FromHours(startHour), TimeSpan.FromHours(startHour + 8), 1, "s", "e");
            var list = new List<AtAGlanceManagementSchedule> { S(1, 12), S(2, 7), S(3, 9) };
            // Sorting uses the start time alone, so starts of 12, 7 and 9 put the IDs in the order
            // 2, 3, 1. Equal starts compare as 0 whatever the ID, and comparing with a
            // non-schedule throws InvalidCastException.
            list.Sort();
            Assert.Equal(new[] { 2, 3, 1 }, list.Select(s => s.EmployeeID));
            Assert.Equal(0, S(4, 9).CompareTo(S(5, 9)));
            Assert.Throws<InvalidCastException>(() => S(1, 9).CompareTo("x"));
        }

        [Fact]
        public void EmployeeActivityCloneDropsFlags()
        {
            var a = new EmployeeActivity(3, 7, TimeSpan.FromMinutes(540), TimeSpan.FromMinutes(1020))
            { SchFlg = "X", ESSSchFlag = "Y", Prescheduled = true, StoreID = 5, BusinessDate = new DateTime(2024, 3, 4), DepartmentID = 2 };
            var c = a.Clone();
            Assert.Equal((3, 7, 540.0, 1020.0, true, 5, 2), (c.ActivityID, c.EmployeeID, c.Start.TotalMinutes, c.End.TotalMinutes, c.Prescheduled, c.StoreID, c.DepartmentID.Value));
            Assert.Equal(a.BusinessDate, c.BusinessDate);
            Assert.Null(c.SchFlg);
            Assert.Null(c.ESSSchFlag);
        }

        [Theory]
        [InlineData(TotalHoursAllocationTypes.Absolute, HoursAllocationTypes.NonSellingHoursPercent, 40, 25, 30)]
        [InlineData(TotalHoursAllocationTypes.Absolute, HoursAllocationTypes.NonSellingHoursAbsolute, 40, 8, 32)]
        [InlineData(TotalHoursAllocationTypes.SellingPlusNonSelling, HoursAllocationTypes.SellingHoursPercent, 37, 30, 11)]
        [InlineData(TotalHoursAllocationTypes.Percent, HoursAllocationTypes.SellingHoursPercent, 0.25, 50, 5)]
        [InlineData(TotalHoursAllocationTypes.PPOH, (HoursAllocationTypes)99, 2, 0, 80)]
        [InlineData(TotalHoursAllocationTypes.PPOH, HoursAllocationTypes.SellingHoursAbsolute, 2, 12, 12)]
        [InlineData((TotalHoursAllocationTypes)99, HoursAllocationTypes.SellingAndNonSellingAbsolute, 2, 7, 7)]
        [InlineData((TotalHoursAllocationTypes)99, HoursAllocationTypes.NonSellingHoursAbsolute, 2, 7, -7)]
        public void SellingHoursFromAllocation(TotalHoursAllocationTypes total, HoursAllocationTypes hours, double totalValue, double hoursValue, double expected)
        {
            // Worked cases: an absolute total of 40 less 25 percent non-selling leaves 30, and
            // less 8 absolute non-selling hours leaves 32. PPOH with 2 and an unknown hours type
            // returns 80. An unknown total type counts as 0, so 7 absolute non-selling hours give
            // -7, while SellingAndNonSellingAbsolute returns the 7 itself.
            var a = new Allocation { TotalHoursAllocationValue = totalValue, HoursAllocationValue = hoursValue };
            Assert.Equal(expected, Allocation.GetSellingHours(a, total, hours, 40, 30, 10));
        }
    }
}
