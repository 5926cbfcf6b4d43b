/*
 * Tests KPI data helpers: the JSON shape of a KPI collection, attaching statistics notes to rows
 * by date or by week number, ordering store ranks under two cultures, and relabelling a grid's
 * date column with a week or period number. Rows are built from key/value pairs, and the
 * assertions read the rows' Data entries after each call.
 */
using DORLALIA.Services.Foundation.Base.KPIs;
using DORLALIA.Services.Foundation.Base.StoreRanks;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.Statistics;
using Xunit;

namespace Foundation.Tests
{
    public class KPITests
    {
        /// <summary>
        /// Adds one Data entry per pair, each wrapped in a KPIDataValue; with no pairs the row has
        /// no entries.
        /// </summary>
        private static KPIDataRow Row(params (string key, object value)[] cells)
        {
            var row = new KPIDataRow();
            foreach (var (key, value) in cells)
                row.Data.Add(key, new KPIDataValue { Value = value });
            return row;
        }

        /// <summary>
        /// Only the week, date and text vary; the other constructor values are the same for each
        /// note.
        /// </summary>
        private static StatisticsNote Note(byte week, DateTime date, string text) =>
            new StatisticsNote(1, 1, null, 2024, week, 1, date, text);

        [Fact]
        public void StatisticKPICollectionSendsBothHalvesToTheClient()
        {
            var kpi = new StatisticsKPI(1, "Sales", "d", "e", "r", 2, 3, 4, 5, true, false, true, false, false, true, true);
            // The first list is written as "Selected" and the second as "Previous"; the empty list
            // still appears, with length 0.
            var json = System.Text.Json.JsonSerializer.Serialize(new StatisticKPICollection(new List<StatisticsKPI> { kpi }, new List<StatisticsKPI>()));
            var parsed = System.Text.Json.JsonDocument.Parse(json).RootElement;
            Assert.Equal("Sales", parsed.GetProperty("Selected")[0].GetProperty("Name").GetString());
            Assert.Equal(0, parsed.GetProperty("Previous").GetArrayLength());
        }

        [Fact]
        public void NotesAttachToRowsOfTheSameDate()
        {
            var d = new DateTime(2024, 3, 4);
            var rows = new List<KPIDataRow> { Row(("Date", d)), Row(("Date", d.AddDays(1))), Row(("Date", d.AddDays(2))) };
            // Two notes share the first row's date; the third has the second day plus 9 hours.
            var notes = new List<StatisticsNote> { Note(10, d, "first"), Note(10, d, "second"), Note(10, d.AddDays(1).AddHours(9), "timed") };
            KPINotesInserter.AddStatisticsNotes(rows, notes);
            // Of two notes for one date the row keeps "first"; the timed note matches no row, so
            // the time of day takes part in the match.
            Assert.Equal("first", rows[0].Data["Note"].Value);
            Assert.False(rows[1].Data.ContainsKey("Note"));
            Assert.False(rows[2].Data.ContainsKey("Note"));
        }

        [Fact]
        public void WeekNoteNeedsAByteTimeInterval()
        {
            // Stored as a byte, like the note's week.
            var row = Row(("TimeInterval", (byte)10));
            KPINotesInserter.AddStatisticsNotes(row, Note(11, DateTime.MinValue, "other week"));
            Assert.False(row.Data.ContainsKey("Note"));
            KPINotesInserter.AddStatisticsNotes(row, Note(10, DateTime.MinValue, "week 10"));
            Assert.Equal("week 10", row.Data["Note"].Value);
            // With TimeInterval boxed as an int rather than a byte, the test expects
            // InvalidCastException.
            Assert.Throws<InvalidCastException>(() => KPINotesInserter.AddStatisticsNotes(Row(("TimeInterval", 10)), Note(10, DateTime.MinValue, "x")));
        }

        [Theory]
        [InlineData("en-US")]
        [InlineData("de-DE")]
        public void StoreRanksSortByKpiValue(string culture)
        {
            using var scope = new CultureScope(culture);
            // Third values 2.75, -1.5 and 1234.5 sort ascending to stores 2, 1 and 3, under both a
            // '.' and a ',' decimal culture.
            var ranks = new List<StoreRank> { new StoreRank(1, 5, 2.75), new StoreRank(2, 5, -1.5), new StoreRank(3, 5, 1234.5) };
            ranks.Sort((a, b) => a.CompareTo(b));
            Assert.Equal(new[] { 2, 1, 3 }, ranks.Select(r => r.StoreID));
        }

        [Fact]
        public void GridDatesRelabelledWithWeekOrPeriod()
        {
            using var scope = new CultureScope("en-GB");
            var weeks = new KPIDataRowCollection();
            weeks.GridItemDataRow.AddRange(new[] { Row(("TimeInterval", 8)), Row(("TimeInterval", 9), ("Date", "x")) });
            // Two rows: the first gets the start date with its interval 8, the second the end date
            // with 9, replacing its "x"; en-GB writes day/month/year.
            weeks.UpdateDatesForWeeks(new DateTime(2025, 2, 24), new DateTime(2025, 3, 3));
            Assert.Equal("24/02/2025 (8)", weeks.GridItemDataRow[0].Data["Date"].Value);
            Assert.Equal(NumberFormats.DateWithFiscalPeriod, weeks.GridItemDataRow[0].Data["Date"].NumberFormat);
            Assert.Equal("03/03/2025 (9)", weeks.GridItemDataRow[1].Data["Date"].Value);

            var periods = new KPIDataRowCollection();
            periods.GridItemDataRow.AddRange(new[] { Row(("Date", new DateTime(2025, 1, 1)), ("Period", 1)), Row(("Date", new DateTime(2025, 2, 1)), ("Period", 2)) });
            periods.UpdateDatesForPeriod();
            Assert.Equal("01/02/2025 (2)", periods.GridItemDataRow[1].Data["Date"].Value);
            // After the first call the Date values are strings, and a second call is expected to
            // throw InvalidCastException.
            Assert.Throws<InvalidCastException>(() => periods.UpdateDatesForPeriod());

            var periodWeeks = new KPIDataRowCollection();
            periodWeeks.GridItemDataRow.Add(Row(("Date", new DateTime(2025, 1, 6)), ("Period", 2)));
            periodWeeks.UpdateDatesForPeriodWeeks();
            Assert.Equal("06/01/2025 (2)", periodWeeks.GridItemDataRow[0].Data["Date"].Value);

            var custom = new KPIDataRowCollection();
            custom.GridItemDataRow.Add(Row());
            custom.UpdateDatesForCustom(new DateTime(2025, 1, 1), new DateTime(2025, 1, 31));
            // Custom writes the end date alone, with no number.
            Assert.Equal("31/01/2025", custom.GridItemDataRow[0].Data["Date"].Value);
        }

        [Fact]
        public void GridsOfOtherSizesAreLeftAlone()
        {
            // UpdateDatesForWeeks with one row adds no Date, and UpdateDatesForCustom with two
            // rows leaves both rows empty.
            var one = new KPIDataRowCollection();
            one.GridItemDataRow.Add(Row(("TimeInterval", 8)));
            one.UpdateDatesForWeeks(DateTime.MinValue, DateTime.MaxValue);
            Assert.False(one.GridItemDataRow[0].Data.ContainsKey("Date"));
            var two = new KPIDataRowCollection();
            two.GridItemDataRow.AddRange(new[] { Row(), Row() });
            two.UpdateDatesForCustom(DateTime.MinValue, DateTime.MaxValue);
            Assert.Empty(two.GridItemDataRow[0].Data);
        }
    }
}
