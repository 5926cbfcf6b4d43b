/*
 * Tests zone editing through Clone and ApplyDifferences, the zone's overtime-threshold and
 * holiday-multiplier lookups, payroll-calendar date insertion, time-zone ordering and
 * currency-rate storage. ZoneWithRule builds a fresh zone for each test, so changes made in one
 * test do not reach another.
 */
using DORLALIA.Services.Foundation.Base.Currency;
using DORLALIA.Services.Foundation.Base.Estate;
using Xunit;

namespace Foundation.Tests
{
    public class EstateTests
    {
        /// <summary>
        /// Builds zone 3 at rank 2 with a weekly threshold of 40. It has one rule list under key 1,
        /// holding a rule with one multiplier entry, and a holiday multiplier of 2.5 for status 2.
        /// </summary>
        private static Zone ZoneWithRule()
        {
            var z = new Zone { ZoneID = 3, Name = "A", Rank = 2, OvertimeThresholdByWeek = 40 };
            var rule = new ZoneRule { Start = 0, Multiplier = 1.5 };
            rule.Multipliers.Add(new ZoneRuleMultiplier(2, 2.0, 3.0));
            z.ZoneRules.Add(1, new List<ZoneRule> { rule });
            z.ZoneHolidayMultipliers.Add(new ZoneHolidayMultiplier { EmployeeStatusID = 2, HolidayMultiplier = 2.5 });
            return z;
        }

        [Fact]
        public void CloneThenApplyDifferencesCopiesEdits()
        {
            var z = ZoneWithRule();
            // Clone keeps the ID and rank, deep-copies each rule and its multiplier entries, and
            // leaves out the holiday multipliers.
            var edit = z.Clone();
            Assert.Equal(3, edit.ZoneID);
            Assert.Equal(2, edit.Rank);
            Assert.Empty(edit.ZoneHolidayMultipliers);
            Assert.NotSame(z.ZoneRules[1][0], edit.ZoneRules[1][0]);
            Assert.NotSame(z.ZoneRules[1][0].Multipliers[0], edit.ZoneRules[1][0].Multipliers[0]);
            Assert.Equal(2.0, edit.ZoneRules[1][0].Multipliers[0].Multiplier);

            edit.Name = "X";
            edit.OvertimeThresholdByWeek = 44;
            edit.ZoneID = 9;
            edit.Rank = 7;
            edit.ZoneRules[1][0].Multiplier = 2.0;
            // ApplyDifferences writes back the name, the weekly threshold and the rule values, but
            // keeps the original ZoneID 3 and Rank 2. The zone's rules stay separate instances
            // from the edit's.
            z.ApplyDifferences(edit);
            Assert.Equal("X", z.Name);
            Assert.Equal(44, z.OvertimeThresholdByWeek);
            Assert.Equal(3, z.ZoneID);
            Assert.Equal(2, z.Rank);
            Assert.Equal(2.0, z.ZoneRules[1][0].Multiplier);
            Assert.NotSame(edit.ZoneRules[1][0], z.ZoneRules[1][0]);
        }

        [Fact]
        public void ApplyDifferencesWithoutRulesThrowsAfterCopyingScalars()
        {
            var z = ZoneWithRule();
            var edit = z.Clone();
            edit.Name = "Y";
            edit.ZoneRules = null;
            // Scalars are copied and the zone's rules are emptied before the null rule dictionary
            // is reached. The exception therefore leaves Name as Y and no rules.
            Assert.Throws<NullReferenceException>(() => z.ApplyDifferences(edit));
            Assert.Equal("Y", z.Name);
            Assert.Empty(z.ZoneRules);
        }

        [Fact]
        public void OvertimeThresholdByWeekFallsBackToWeekly()
        {
            var z = ZoneWithRule();
            // For the stat week, the stat threshold is used once it is set and the weekly 40
            // otherwise. The non-stat request returns 40 even after 32 is set.
            Assert.Equal(40, z.GetOvertimeThresholdByWeek(true));
            z.OvertimeThresholdByStatWeek = 32;
            Assert.Equal(32, z.GetOvertimeThresholdByWeek(true));
            Assert.Equal(40, z.GetOvertimeThresholdByWeek(false));
        }

        [Fact]
        public void HolidayMultiplierLastMatchingStatusWins()
        {
            var z = ZoneWithRule();
            z.HolidayMultiplier = 1.5;
            // Status 2 matches an entry and gets 2.5, while status 4 matches none and falls back
            // to the zone's 1.5.
            Assert.Equal(2.5, z.GetHolidayMultiplier(2));
            Assert.Equal(1.5, z.GetHolidayMultiplier(4));
            // When a status has several entries, the last one added decides. If that entry has no
            // multiplier of its own, the zone value 1.5 is used rather than an earlier entry's
            // 3.0.
            z.ZoneHolidayMultipliers.Add(new ZoneHolidayMultiplier { EmployeeStatusID = 2, HolidayMultiplier = 3.0 });
            Assert.Equal(3.0, z.GetHolidayMultiplier(2));
            z.ZoneHolidayMultipliers.Add(new ZoneHolidayMultiplier { EmployeeStatusID = 2 });
            Assert.Equal(1.5, z.GetHolidayMultiplier(2));
        }

        [Fact]
        public void PayrollCalendarUpdatesExactDateOrAppends()
        {
            var cal = new PayrollCalendar(1, "Weekly");
            cal.AddDateToPayrollCalendar(new DateTime(2024, 1, 7), false);
            // Adding the same date again updates the saved flag of the existing entry instead of
            // appending. The match is on the full DateTime, so a time one minute later is a new
            // entry.
            cal.AddDateToPayrollCalendar(new DateTime(2024, 1, 7), true);
            Assert.Single(cal.PayrollCalendarDates);
            Assert.True(cal.PayrollCalendarDates[0].IsAlreadySaved);
            cal.AddDateToPayrollCalendar(new DateTime(2024, 1, 7, 0, 1, 0), false);
            Assert.Equal(2, cal.PayrollCalendarDates.Count);
        }

        [Fact]
        public void TimeZonesSortByBaseOffsetWithNullsFirst()
        {
            TimeZoneInformation Tz(string id, int hours) => new TimeZoneInformation(id, id, id, id, false, TimeSpan.FromHours(hours), TimeSpan.FromHours(hours));
            var list = new List<TimeZoneInformation> { Tz("b", 2), null, Tz("m", -5), Tz("u", 0) };
            // Compare orders zones by base offset, so offsets of -5, 0 and 2 give m, u, b, with
            // null sorted first. Equal offsets compare as 0, and a zone compared against null
            // gives 1.
            list.Sort(TimeZoneInformation.Compare);
            Assert.Null(list[0]);
            Assert.Equal(new[] { "m", "u", "b" }, list.Skip(1).Select(t => t.TimeZoneID));
            Assert.Equal(0, TimeZoneInformation.Compare(Tz("x", 1), Tz("y", 1)));
            Assert.Equal(1, TimeZoneInformation.Compare(Tz("x", 1), null));
        }

        [Fact]
        public void AddRateRejectsDuplicateCurrency()
        {
            var r = new CurrencyRate(2024, 10, 1, 1.0);
            r.AddRate(2, 1.35);
            Assert.Equal(1.35, r.Rates[2]);
            // AddRate rejects a currency that is already present with ArgumentException.
            Assert.Throws<ArgumentException>(() => r.AddRate(2, 1.4));
            var raised = new List<string>();
            r.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            // A null rate is accepted, and AddRate raises no PropertyChanged; only assigning the
            // Rates property raises it, with the name Rates.
            r.AddRate(3, null);
            Assert.Empty(raised);
            r.Rates = new Dictionary<int, double?>();
            Assert.Equal(new[] { "Rates" }, raised);
        }
    }
}
