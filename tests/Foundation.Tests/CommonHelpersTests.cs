/*
 * Pins down the shared static helpers in HelperFunctions, ServiceHelperFunctions and
 * TimeZoneHelper with exact inputs and outputs. The areas are list, date and dictionary
 * serialization, number sanitizing and formatting, quarter rounding, text padding and escaping,
 * and day and month names counted from a first day. They also cover slot and opening-hour
 * arithmetic, business dates and local-to-UTC conversion. Most cases are small worked examples,
 * and several record thrown exceptions or results that differ between the two helper classes.
 * Culture-dependent assertions run inside CultureScope.
 */
using System.Data;
using DORLALIA.Services.Foundation.Base.Estate;
using DORLALIA.Services.Foundation.Base.Targets;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.Dashboard;
using Xunit;

namespace Foundation.Tests
{
    public class CommonHelpersTests
    {
        [Fact]
        public void ListsSerializeToDelimitedText()
        {
            // The conventions differ by overload: a null short list gives "-1", a null string list
            // throws, and an empty list gives an empty string.
            Assert.Equal("3,5,9", HelperFunctions.GetListAsString(new List<int> { 3, 5, 9 }));
            Assert.Equal("-1", HelperFunctions.GetListAsString((List<short>)null));
            Assert.Equal("", HelperFunctions.GetListAsString(new List<long>()));
            Assert.Equal("7", HelperFunctions.GetListAsString(new List<long> { 7 }));
            Assert.Equal("a,b", HelperFunctions.GetListAsString(new List<string> { "a", "b" }));
            Assert.Throws<NullReferenceException>(() => HelperFunctions.GetListAsString((List<string>)null));
            // KPI lists serialize by their ids, here 4 and 6.
            Assert.Equal("4,6", HelperFunctions.GetListAsString(new List<DashboardKPI> { new DashboardKPI(4, "a", "b"), new DashboardKPI(6, "c", "d") }));
            Assert.Equal("8", HelperFunctions.GetListAsString(new List<TargetKPI> { new TargetKPI { KPIID = 8 } }));
            // Parsing back drops blanks, non-numbers and repeats and keeps first-seen order, so
            // "3,,x, 3,5,3" gives 3 and 5.
            Assert.Equal("3,5", string.Join(",", HelperFunctions.GetStringAsList("3,,x, 3,5,3")));
        }

        [Fact]
        public void DatesAndDictionariesSerialize()
        {
            var d = new DateTime(2020, 1, 5);
            // Dates are written as yyyy-MM-dd with no time part.
            Assert.Equal("2020-01-05,2020-01-06", HelperFunctions.GetDatesAsString(new List<DateTime> { d, d.AddDays(1) }));
            var byStore = new Dictionary<int, List<DateTime>> { { 4, new List<DateTime> { d } }, { 5, new List<DateTime>() }, { 7, new List<DateTime> { d.AddDays(1), d.AddDays(2) } } };
            // Each key is followed by its dates, entries are joined by ';', and key 5 with an
            // empty list is left out entirely.
            Assert.Equal("4,2020-01-05;7,2020-01-06,2020-01-07", HelperFunctions.GetDictionaryAsString(byStore));
            var ids = new Dictionary<int, List<int>> { { 1, new List<int> { 2, 3 } }, { 4, new List<int> { 5 } } };
            // The separator argument replaces ';' between entries. With ";;" the expected text is
            // "1,2,3;;4,5;", ending in a single ';', so it is not a plain join of the entries.
            Assert.Equal("1,2,3|4,5", HelperFunctions.GetDictionaryAsString(ids, "|"));
            Assert.Equal("1,2,3;;4,5;", HelperFunctions.GetDictionaryAsString(ids, ";;"));
        }

        [Fact]
        public void CustomDistributionIsWrittenInDayOrder()
        {
            // The array runs from Saturday with value 10 down to Sunday with 16, and the output is
            // ordered by day number, so Sunday's 16 comes first.
            var days = Enumerable.Range(0, 7).Select(i => new DailyDistribution { DayOfWeek = (DayOfWeek)(6 - i), Value = 10 + i }).ToArray();
            Assert.Equal("0,16;1,15;2,14;3,13;4,12;5,11;6,10", HelperFunctions.GetCustomDistributionString(days));
            // No entries give null, while fewer than seven entries throw IndexOutOfRangeException.
            Assert.Null(HelperFunctions.GetCustomDistributionString(new DailyDistribution[0]));
            Assert.Throws<IndexOutOfRangeException>(() => HelperFunctions.GetCustomDistributionString(days.Take(3).ToArray()));
        }

        [Fact]
        public void NumbersAreSanitizedAndFormatted()
        {
            // ConvertToValue turns null, NaN and unparsable text into 0 and accepts decimals.
            Assert.Equal(0, HelperFunctions.ConvertToValue(null));
            Assert.Equal(0, HelperFunctions.ConvertToValue(double.NaN));
            Assert.Equal(0, HelperFunctions.ConvertToValue("abc"));
            Assert.Equal(2.5, HelperFunctions.ConvertToValue(2.5m));
            // ValidateValue maps infinity to 0 and passes finite values through.
            Assert.Equal(0, HelperFunctions.ValidateValue(double.PositiveInfinity));
            Assert.Equal(1.5, HelperFunctions.ValidateValue(1.5));
            using var scope = new CultureScope("en-US");
            // en-US gives the '$' sign and ',' grouping. Percent appends '%' to the value as
            // given, so 12.5 becomes "12.5%" with no multiplying by 100.
            Assert.Equal("$12.50", HelperFunctions.FormatNumber(NumberFormats.Currency, 12.5, 2));
            Assert.Equal("1,234.6", ServiceHelperFunctions.FormatNumber(NumberFormats.Number, 1234.56, 1));
            Assert.Equal("12.5%", HelperFunctions.FormatNumber(NumberFormats.Percent, 12.5, 1));
            Assert.Equal("7", HelperFunctions.FormatNumber(NumberFormats.None, 7, 0));
            // Format None with precision 0 accepts 7 but throws FormatException for 7.5.
            Assert.Throws<FormatException>(() => HelperFunctions.FormatNumber(NumberFormats.None, 7.5, 0));
            var kpis = new List<DashboardKPI> { new DashboardKPI(1, "NS", "Net sales") };
            Assert.Equal("Net sales", ServiceHelperFunctions.GetKPIDescription(kpis, "NS"));
            // KPI lookup by code is case-sensitive, and an unknown code or a null list gives an
            // empty string.
            Assert.Equal("", ServiceHelperFunctions.GetKPIDescription(kpis, "ns"));
            Assert.Equal("", ServiceHelperFunctions.GetKPIDescription(null, "NS"));
        }

        [Fact]
        public void NullableDoubleToStringIgnoresPrecision()
        {
            var t = new DataTable();
            t.Columns.Add("v", typeof(double));
            t.Columns.Add("o", typeof(object));
            t.Rows.Add(1.2345, "text");
            t.Rows.Add(DBNull.Value, 3);
            using var scope = new CultureScope("en-US");
            // The precision argument is ignored: 1.2345 keeps all its digits.
            Assert.Equal("1.2345", HelperFunctions.NullableDoubleToString(t.Rows[0], "v", 1));
            // A missing column, a non-double column and DBNull all give an empty string.
            Assert.Equal("", HelperFunctions.NullableDoubleToString(t.Rows[0], "missing", 1));
            Assert.Equal("", HelperFunctions.NullableDoubleToString(t.Rows[0], "o", 1));
            Assert.Equal("", HelperFunctions.NullableDoubleToString(t.Rows[1], "v", 1));
        }

        /// <summary>
        /// The two helpers disagree. HelperFunctions moves to the nearest half unit (2.1 to 2.0,
        /// 2.125 to 2.0, 2.4 to 2.5) and maps NaN to 0. ServiceHelperFunctions moves to quarters
        /// with 2.125 going up to 2.25, gives -2.0 for -2.6, and lets NaN through.
        /// </summary>
        [Theory]
        [InlineData(2.1, 2.0, 2.0)]
        [InlineData(2.125, 2.0, 2.25)]
        [InlineData(0.125, 0.0, 0.25)]
        [InlineData(2.4, 2.5, 2.5)]
        [InlineData(2.9, 3.0, 3.0)]
        [InlineData(-2.6, -2.5, -2.0)]
        [InlineData(double.NaN, 0.0, double.NaN)]
        public void RoundToQuarterVariantsDiffer(double value, double helper, double service)
        {
            Assert.Equal(helper, HelperFunctions.RoundToQuarter(value));
            Assert.Equal(service, ServiceHelperFunctions.RoundToQuarter(value));
        }

        [Fact]
        public void TextHelpers()
        {
            // Tabs count as white space. ZeroFillStoreCode pads on the left up to the width,
            // leaves a longer code or a zero width as is, and returns null for null.
            Assert.True(HelperFunctions.IsNullOrWhiteSpace(null));
            Assert.True(HelperFunctions.IsNullOrWhiteSpace(" \t"));
            Assert.False(HelperFunctions.IsNullOrWhiteSpace(" a "));
            Assert.Equal("00042", HelperFunctions.ZeroFillStoreCode("42", 5));
            Assert.Equal("123456", HelperFunctions.ZeroFillStoreCode("123456", 5));
            Assert.Equal("42", HelperFunctions.ZeroFillStoreCode("42", 0));
            Assert.Null(HelperFunctions.ZeroFillStoreCode(null, 5));
            // All five XML special characters are escaped, with &apos; for the single quote.
            Assert.Equal("&lt;a href=&quot;x&amp;y&quot; t=&apos;1&apos;&gt;", HelperFunctions.EscapeXML("<a href=\"x&y\" t='1'>"));
        }

        [Fact]
        public void DayNamesFollowFirstDayOfWeekAndCulture()
        {
            // Under French names, day 0 is Sunday, and 7 is past the range and gives an empty
            // string.
            using var scope = new CultureScope("fr-FR");
            Assert.Equal("dimanche", HelperFunctions.GetDayName(0));
            Assert.Equal("", HelperFunctions.GetDayName(7));
            // The two-argument forms count the number on from the given day: Monday plus 6 is
            // Sunday, Sunday plus 1 is Monday, and Monday plus 5 is Saturday.
            Assert.Equal("dimanche", HelperFunctions.GetDayName(DayOfWeek.Monday, 6));
            Assert.Equal("lundi", HelperFunctions.GetDayName(DayOfWeek.Sunday, 1));
            Assert.Equal("sam.", HelperFunctions.GetAbbreviatedDayName(DayOfWeek.Monday, 5));
            Assert.Equal("Sunday", HelperFunctions.GetEnglishDayName(DayOfWeek.Monday, 6));
            // With "4-1" month numbers count from April, so month 10 is January and month 4 is
            // July. "1-1" counts from January, so month 10 stays October.
            Assert.Equal("janv.", HelperFunctions.GetAbbreviatedMonthName(10, "4-1"));
            Assert.Equal("oct.", HelperFunctions.GetAbbreviatedMonthName(10, "1-1"));
            Assert.Equal("juil.", HelperFunctions.GetAbbreviatedMonthName(4, "4-1"));
            // GetDayOfWeek counts three days on from Saturday to Tuesday.
            Assert.Equal(DayOfWeek.Tuesday, HelperFunctions.GetDayOfWeek(DayOfWeek.Saturday, 3));
            Assert.Equal(2, HelperFunctions.GetDayOfWeekIndex(DayOfWeek.Saturday, 3));
        }

        [Fact]
        public void WeekArithmetic()
        {
            // The week start steps back to the given first day but keeps the time of day, so
            // Wednesday 13:00 with a Monday start gives Monday 13:00. A Wednesday start returns
            // the value unchanged.
            var wed = new DateTime(2024, 3, 6, 13, 0, 0, DateTimeKind.Local);
            Assert.Equal(new DateTime(2024, 3, 4, 13, 0, 0), HelperFunctions.GetWeekStartDate(wed, DayOfWeek.Monday));
            Assert.Equal(wed, HelperFunctions.GetWeekStartDate(wed, DayOfWeek.Wednesday));
            var mon = new DateTime(2024, 3, 4);
            // From Monday 2024-03-04, Monday with 0 gives Sunday the 10th, and byte 1 with 3 gives
            // Wednesday the 6th.
            Assert.Equal(new DateTime(2024, 3, 10), HelperFunctions.GetCorrectDateForWeekDay(mon, DayOfWeek.Monday, 0));
            Assert.Equal(new DateTime(2024, 3, 6), HelperFunctions.GetCorrectDateForWeekDay(mon, (byte)1, 3));
            // GetDateOnly resets Kind to Unspecified yet keeps the hour, so it does not strip the
            // time.
            var only = HelperFunctions.GetDateOnly(wed);
            Assert.Equal(DateTimeKind.Unspecified, only.Kind);
            Assert.Equal(13, only.Hour);
            using var scope = new CultureScope("en-GB");
            // Only the third argument differs: 120 against 360 gives the next calendar day, 07/03,
            // while 360 against 360 keeps 06/03. en-GB puts the day first.
            Assert.Equal("07/03/2024", HelperFunctions.AdjustToCalendarDate(wed, TimeSpan.Zero, 120, 360));
            Assert.Equal("06/03/2024", HelperFunctions.AdjustToCalendarDate(wed, TimeSpan.Zero, 360, 360));
            // Today has no time part, and Yesterday and SameDayLastWeek are one and seven days
            // before it.
            Assert.Equal(HelperFunctions.Today.AddDays(-1), HelperFunctions.Yesterday);
            Assert.Equal(HelperFunctions.Today.AddDays(-7), HelperFunctions.SameDayLastWeek);
            Assert.Equal(TimeSpan.Zero, HelperFunctions.Today.TimeOfDay);
        }

        /// <summary>
        /// 580 minutes is 09:40. With 15- or 30-minute slots it lands on the slot at 570, and with
        /// 60-minute slots on the one at 540.
        /// </summary>
        [Theory]
        [InlineData(15, 580, 570)]
        [InlineData(30, 580, 570)]
        [InlineData(60, 580, 540)]
        [InlineData(20, 599, 570)]
        public void SlotFromTimeRoundsDown(byte slotMinutes, int minutes, int expected)
        {
            Assert.Equal(expected, HelperFunctions.GetSlotFromTime(TimeSpan.FromMinutes(minutes), slotMinutes));
        }

        /// <summary>
        /// Starts round down and ends round up to the slot length, and aligned values stay put: 65
        /// with 15 gives 60 as a start and 75 as an end. With checkMidnight, 1530 wraps back a day
        /// to 90, while 1440 itself is kept. A start of -10 gives 0.
        /// </summary>
        [Theory]
        [InlineData(65, 15, false, true, 75)]
        [InlineData(65, 15, true, true, 60)]
        [InlineData(80, 30, false, true, 90)]
        [InlineData(100, 30, false, true, 120)]
        [InlineData(65, 60, false, true, 120)]
        [InlineData(120, 60, false, true, 120)]
        [InlineData(95, 45, true, true, 90)]
        [InlineData(1440, 15, false, true, 1440)]
        [InlineData(1530, 30, false, false, 1530)]
        [InlineData(1530, 30, false, true, 90)]
        [InlineData(-10, 15, true, true, 0)]
        public void AdjustSlotSnapsStartsDownAndEndsUp(int slot, int minutesPerSlot, bool isStart, bool checkMidnight, int expected)
        {
            Assert.Equal(expected, HelperFunctions.AdjustSlotToMinutesPerSlot((short)slot, (short)minutesPerSlot, isStart, checkMidnight));
        }

        [Fact]
        public void TemperaturesConvertOnlyWhenUnitsDiffer()
        {
            using var scope = new CultureScope("en-US");
            // The flags decide the direction: 20 becomes 68 °F with only the first set, and 50
            // becomes 10 °C with only the second. With both set the value is just rounded, so 20.6
            // gives 21 °C.
            Assert.Equal("68 °F", HelperFunctions.GetWeatherString(20, true, false));
            Assert.Equal("10 °C", HelperFunctions.GetWeatherString(50, false, true));
            Assert.Equal("21 °C", HelperFunctions.GetWeatherString(20.6m, true, true));
            Assert.Equal("", HelperFunctions.GetWeatherString(null, true, true));
            // -40 is where both scales agree, and 100 °C is 212 °F.
            Assert.Equal(-40m, HelperFunctions.ConvertToCelsius(-40));
            Assert.Equal(212m, HelperFunctions.ConvertToFahrenheit(100));
        }

        [Fact]
        public void OpeningAndClosingWindows()
        {
            // The results are not plain subtraction: 550 with 15 and 30 gives 525, not 535. A
            // result below zero gives 0, and a null second argument returns the opening unchanged.
            Assert.Equal(510, TimeZoneHelper.GetOpening(540, 30, 15));
            Assert.Equal(525, TimeZoneHelper.GetOpening(550, 15, 30));
            Assert.Equal(0, TimeZoneHelper.GetOpening(20, 60));
            Assert.Equal(545, TimeZoneHelper.GetOpening(545, null));
            // 1250 with 30 and 15 gives 1290, and 1420 with 60 gives 1440. GetMidnightClosing maps
            // null to 0 and 2000 to 1440.
            Assert.Equal(1290, TimeZoneHelper.GetClosing(1250, 30, 15));
            Assert.Equal(1440, TimeZoneHelper.GetClosing(1420, 60));
            Assert.Equal(0, TimeZoneHelper.GetMidnightClosing(null));
            Assert.Equal(1440, TimeZoneHelper.GetMidnightClosing(2000));
            // With a 360 day start, 380 less 60 stops at 360 instead of 320. 1700 with 120 gives
            // 1800, which is 1440 plus 360, and 1580 with 15 and 30 gives 1605.
            Assert.Equal(360, TimeZoneHelper.GetOpeningForBusinessDate(380, 60, 15, 360));
            Assert.Equal(1800, TimeZoneHelper.GetClosingForBusinessDate(1700, 120, 15, 360));
            Assert.Equal(1605, TimeZoneHelper.GetClosingForBusinessDate(1580, 15, 30, 360));
        }

        [Fact]
        public void MidnightDataFollowsAMidnightClose()
        {
            // Only a 1440 closing with the two values differing (60 and 45) counts. Equal values,
            // an earlier close, a closed day and null hours do not.
            var closedAtMidnight = new StoreHours { Closing = 1440 };
            Assert.True(TimeZoneHelper.IsMidnightData(closedAtMidnight, 60, 45));
            Assert.False(TimeZoneHelper.IsMidnightData(closedAtMidnight, 60, 60));
            Assert.False(TimeZoneHelper.IsMidnightData(new StoreHours { Closing = 1320 }, 60, 45));
            Assert.False(TimeZoneHelper.IsMidnightData(new StoreHours { Closing = 0, IsClosed = true }, 60, 45));
            Assert.False(TimeZoneHelper.IsMidnightData(null, 60, 45));
        }

        [Fact]
        public void BusinessDateAndSlot()
        {
            var d = new DateTime(2024, 3, 6);
            // 120 is before the 360 day start, so it belongs to the previous business date, and
            // its slot moves on a full day: 120 + 1440 = 1560. 400 is already inside the day and
            // stays.
            Assert.Equal(d.AddDays(-1), TimeZoneHelper.GetBusinessDate(d, 120, 360));
            Assert.Equal(d, TimeZoneHelper.GetBusinessDate(d, 360, 360));
            Assert.Equal(1560, TimeZoneHelper.GetBusinessSlot(120, 360));
            Assert.Equal(400, TimeZoneHelper.GetBusinessSlot(400, 360));
        }

        [Fact]
        public void LocalTimesConvertToUtcUnlessInvalidOrAmbiguous()
        {
            // A custom zone at UTC−5 with an hour of daylight saving, from 02:00 on the second
            // Sunday of March to 02:00 on the first Sunday of November. This gives fixed
            // transitions whatever zone data the machine has.
            var rule = TimeZoneInfo.AdjustmentRule.CreateAdjustmentRule(DateTime.MinValue.Date, DateTime.MaxValue.Date, TimeSpan.FromHours(1),
                TimeZoneInfo.TransitionTime.CreateFloatingDateRule(new DateTime(1, 1, 1, 2, 0, 0), 3, 2, DayOfWeek.Sunday),
                TimeZoneInfo.TransitionTime.CreateFloatingDateRule(new DateTime(1, 1, 1, 2, 0, 0), 11, 1, DayOfWeek.Sunday));
            var eastern = TimeZoneInfo.CreateCustomTimeZone("Test Eastern", TimeSpan.FromHours(-5), "Test Eastern", "EST", "EDT", new[] { rule });

            // 01:30 on 2024-03-10 is before the spring-forward jump, so at UTC−5 it is 06:30 UTC.
            // 02:30 that day does not exist, so conversion returns false and the out value is
            // DateTime.MinValue.
            Assert.True(TimeZoneHelper.GetUTCDate(eastern, new DateTime(2024, 3, 10, 1, 30, 0), out var u));
            Assert.Equal(new DateTime(2024, 3, 10, 6, 30, 0), u);
            Assert.False(TimeZoneHelper.GetUTCDate(eastern, new DateTime(2024, 3, 10, 2, 30, 0), out u));
            Assert.Equal(DateTime.MinValue, u);
            // 01:30 on 2024-11-03 happens twice when clocks fall back and is rejected, while 03:30
            // occurs once. A null zone is not valid.
            Assert.False(TimeZoneHelper.IsValidDateTime(eastern, new DateTime(2024, 11, 3, 1, 30, 0)));
            Assert.True(TimeZoneHelper.IsValidDateTime(eastern, new DateTime(2024, 11, 3, 3, 30, 0)));
            Assert.False(TimeZoneHelper.IsValidDateTime(null, DateTime.MinValue));
            Assert.False(TimeZoneHelper.GetUTCDate((TimeZoneInfo)null, DateTime.MinValue, out _));

            // The store overload resolves the TimeZone string as a zone id. Under UTC, 02:30 is
            // valid and unchanged, while an unknown id throws TimeZoneNotFoundException rather
            // than returning false.
            var store = new Store { TimeZone = "UTC" };
            Assert.True(TimeZoneHelper.GetUTCDate(store, new DateTime(2024, 3, 10, 2, 30, 0), out u));
            Assert.Equal(new DateTime(2024, 3, 10, 2, 30, 0), u);
            Assert.Equal(new DateTime(2024, 3, 10, 2, 30, 0), TimeZoneHelper.GetAdjustedDateTime(store, new DateTime(2024, 3, 10, 2, 30, 0, DateTimeKind.Utc)));
            Assert.Throws<TimeZoneNotFoundException>(() => TimeZoneHelper.GetUTCDate("No/Such_Zone", DateTime.MinValue, out _));
        }
    }
}
