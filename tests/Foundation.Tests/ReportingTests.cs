/*
 * Tests for the reporting types. Source collects "Table.Column" strings into tables, and
 * ReportingKPI.SourceString feeds that same collection. ReportSchedule and ReportScheduleInfo
 * parse comma lists of days and minutes. DatePeriod is compared, cloned and measured, and report
 * copies, group clones and the comma-list group setters on Report are checked. Each test builds
 * its own objects, so no state is shared between them.
 */
using DORLALIA.Services.Foundation.Reporting;
using Xunit;

namespace Foundation.Tests
{
    public class ReportingTests
    {
        [Fact]
        public void SourceCollectsTablesAndColumnsOnce()
        {
            // A "Table.Column" string goes into the table named before the first dot, and the
            // column is added only once.
            var s = new Source();
            s.Append("Sales.NetSales");
            s.Append("Sales.NetSales");
            // Only the second dot-separated part is used as the column, so "Units.x" adds Units
            // and ".x" is dropped.
            s.Append("Sales.Units.x");
            s.Append("LYSales.NetSales");
            s.MergeTarget("Targets", "SalesTarget");
            Assert.Equal(new[] { "NetSales", "Units" }, s.Tables["Sales"].Columns);
            // A key that starts with LY keeps the full key, but the table's Name drops the prefix
            // and the table is marked IsLY.
            Assert.Equal("Sales", s.Tables["LYSales"].Name);
            Assert.True(s.Tables["LYSales"].IsLY);
            Assert.Equal(new[] { "SalesTarget" }, s.Tables["Targets"].Columns);
            // A string with no dot has no second part, so Append throws instead of adding an empty
            // column.
            Assert.Throws<IndexOutOfRangeException>(() => s.Append("NoDot"));
        }

        [Fact]
        public void MergeTakesOneSideByReference()
        {
            var other = new Source();
            other.Append("Sales.NetSales");
            other.Append("LYTraffic.Count");
            var current = new Source();
            // Without the flag, Merge brings over only the plain tables: LYTraffic from the other
            // source is left out.
            current.Merge(other);
            Assert.Equal(new[] { "Sales" }, current.Tables.Keys);
            // Merge shares the table object itself rather than copying it, so a later change on
            // either side shows on both.
            Assert.Same(other.Tables["Sales"], current.Tables["Sales"]);
            var ly = new Source();
            ly.Append("Traffic.Hours");
            // With true, the LYTraffic entry is merged into the existing Traffic table, so Count
            // follows Hours in the same column list.
            ly.Merge(other, true);
            Assert.Equal(new[] { "Hours", "Count" }, ly.Tables["Traffic"].Columns);
        }

        [Fact]
        public void KpiSourceStringAppendsUntilCleared()
        {
            var kpi = new ReportingKPI();
            // Each assignment of SourceString appends to the existing Source, so Sales ends with
            // NetSales and Units and Traffic stays.
            kpi.SourceString = "Sales.NetSales,Traffic.Count";
            kpi.SourceString = "Sales.Units";
            Assert.Equal(new[] { "NetSales", "Units" }, kpi.Source.Tables["Sales"].Columns);
            Assert.Equal(2, kpi.Source.Tables.Count);
            // An empty string is the only way shown to reset Source; it clears every table.
            kpi.SourceString = "";
            Assert.Empty(kpi.Source.Tables);
        }

        [Fact]
        public void ScheduleParsesDaysAndTimes()
        {
            // In the day list the unparseable "x" is skipped and 9 is cast as it stands. In the
            // minute list the blank is skipped and the duplicate 90 is kept.
            var s = new ReportSchedule(1, "n", 0, 0, null, null, null, new DateTime(2024, 1, 1), "0,6,x,9", "90,,600,90", 1, null, true, null);
            Assert.Equal(new[] { DayOfWeek.Sunday, DayOfWeek.Saturday, (DayOfWeek)9 }, s.DaysOfWeek);
            Assert.Equal(new short[] { 90, 600, 90 }, s.TimesOfDay);
            // A null day list gives an empty DaysOfWeek rather than null.
            Assert.Empty(new ReportSchedule(1, "n", 0, 0, null, null, null, DateTime.MinValue, null, "", 0, null, null, null).DaysOfWeek);
            // Time1 is the first minute value placed on 1900-01-01: 90 minutes becomes 01:30.
            Assert.Equal(new DateTime(1900, 1, 1, 1, 30, 0), new ReportScheduleInfo(1, "n", 0, null, null, null, null, "90,600", 0, null, null).Time1);
            // A first value that does not parse gives MinValue; the code does not fall back to the
            // next entry, 600.
            Assert.Equal(DateTime.MinValue, new ReportScheduleInfo(1, "n", 0, null, null, null, null, "x,600", 0, null, null).Time1);
            // A null minute list also gives MinValue.
            Assert.Equal(DateTime.MinValue, new ReportScheduleInfo(1, "n", 0, null, null, null, null, null, 0, null, null).Time1);
        }

        [Fact]
        public void DatePeriodsCompareByDatesStringOrRange()
        {
            var d = new DateTime(2024, 3, 4);
            var a = new DatePeriod { Start = d, End = d.AddDays(6), IsCompany = true };
            var b = new DatePeriod { Start = d, End = d.AddDays(6), IsCompany = true };
            // With no Dates string, IsEqual compares Start and End, while each instance still gets
            // its own Id.
            Assert.True(a.IsEqual(b));
            Assert.NotEqual(a.Id, b.Id);
            b.End = d.AddDays(7);
            Assert.False(a.IsEqual(b));
            a.Dates = "2024-03-04";
            b.Dates = "2024-03-04";
            // Once both periods have Dates, only the strings are compared, so the End that differs
            // by one day no longer matters.
            Assert.True(a.IsEqual(b));
            // When one side has Dates and the other does not, the periods are not equal even
            // though their ranges match.
            Assert.False(a.IsEqual(new DatePeriod { Start = d, End = d.AddDays(6), IsCompany = true }));
            // Clone copies Dates and IsCompany, so the clone compares equal to its source.
            var clone = a.Clone();
            Assert.Equal("2024-03-04", clone.Dates);
            Assert.True(clone.IsCompany);
            Assert.True(a.IsEqual(clone));
        }

        [Fact]
        public void IsOneWeekUsesDatesStringFirst()
        {
            // The Dates strings below use month/day order, so the culture is fixed to en-US for
            // the whole test.
            using var scope = new CultureScope("en-US");
            var d = new DateTime(2024, 3, 4);
            // The limit is inclusive: End seven days after Start still counts as one week, and
            // eight days does not.
            Assert.True(new DatePeriod { Start = d, End = d.AddDays(7) }.IsOneWeek());
            Assert.False(new DatePeriod { Start = d, End = d.AddDays(8) }.IsOneWeek());
            // A Dates string takes over from Start and End, and it can be unsorted. Its earliest
            // date, 3/4, and latest, 3/10, are six days apart, although End is 30 days out.
            Assert.True(new DatePeriod { Start = d, End = d.AddDays(30), Dates = "3/10/2024,3/4/2024,3/6/2024" }.IsOneWeek());
            // From 3/4 to 3/13 is nine days, so the period is not one week.
            Assert.False(new DatePeriod { Dates = "3/4/2024,3/13/2024" }.IsOneWeek());
            // A date that cannot be parsed throws FormatException instead of being skipped.
            Assert.Throws<FormatException>(() => new DatePeriod { Dates = "x" }.IsOneWeek());
        }

        [Fact]
        public void ReportCopiesAndGroupClone()
        {
            var src = new ReportInfo(1, 42, "Weekly", 2, default, new DateTime(2024, 1, 1), true, 3);
            // The copy takes the parent id 7 and ReportID -1, and the source's 42 goes into
            // CopiedReportID; the name and custom-store-group flag carry over.
            var copy = new ReportInfo(7, src);
            Assert.Equal((7, -1, 42, "Weekly", true), (copy.ParentID, copy.ReportID, copy.CopiedReportID, copy.Name, copy.HasCustomStoreGroup));
            var g = new ReportGroup(5, "G", 1, true);
            g.Reports.Add(src);
            // The clone keeps the group id and name but starts with an empty Reports list.
            var gc = g.Clone();
            Assert.Equal((5, "G"), (gc.ReportGroupID, gc.Name));
            Assert.Empty(gc.Reports);
        }

        // X1 (report variant appends)
        [Fact]
        public void ReportGroupsAppendParsedIds()
        {
            var r = new Report();
            // Each call parses a comma list, skips entries that are not numbers, ignores a leading
            // space and adds no id twice across calls. With true, the ids go to
            // CompCustomStoreGroup instead.
            r.AddToCustomStoreGroup("3,5,x,3", false);
            r.AddToCustomStoreGroup(" 7,5", false);
            r.AddToCustomStoreGroup("9", true);
            r.AddToWeatherGroups("1,1,2");
            r.AddToSeasonalComparison("4,,y");
            // A null list adds nothing and does not throw.
            r.AddToSeasonalComparison(null);
            Assert.Equal(new[] { 3, 5, 7 }, r.CustomStoreGroup);
            Assert.Equal(new[] { 9 }, r.CompCustomStoreGroup);
            Assert.Equal(new[] { 1, 2 }, r.WeatherGroups);
            Assert.Equal(new[] { 4 }, r.SeasonalComparison);
        }
    }
}
