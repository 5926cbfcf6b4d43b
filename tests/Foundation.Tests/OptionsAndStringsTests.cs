/*
 * Tests how SystemOptions.AddSystemOption turns an option name and a string value into a typed
 * setting, covering lenient fallbacks, strict failures and culture effects. It also tests how the
 * tablet language-string classes set properties by key. The last test checks that the tablet and
 * mobile wrappers copy values from server objects, sharing some references rather than copying
 * them.
 */
using DORLALIA.Services.Foundation.Base.Estate;
using DORLALIA.Services.Foundation.Base.Mobile;
using DORLALIA.Services.Foundation.Base.Options;
using DORLALIA.Services.Foundation.Base.Users;
using DORLALIA.Services.Foundation.Common;
using Xunit;

namespace Foundation.Tests
{
    public class OptionsAndStringsTests
    {
        [Fact]
        public void AddSystemOptionParsesNamedSettings()
        {
            var o = new SystemOptions();
            // Each option is parsed according to its type: an integer, a comma list with spaces, a
            // bool, a case-insensitive enum name, a numeric HashVersion where 1 means SHA256, and
            // a time-zone ID. An unknown name is ignored without an exception.
            o.AddSystemOption("MinutesPerSlot", "15");
            o.AddSystemOption("TAStoresToLock", "3, 5");
            o.AddSystemOption("ShowRankingReport", "True");
            o.AddSystemOption("TAExtendSide", "right");
            o.AddSystemOption("HashVersion", "1");
            o.AddSystemOption("DefaultTimeZone", "UTC");
            o.AddSystemOption("NoSuchOption", "x");
            Assert.Equal(15, o.MinutesPerSlot);
            Assert.Equal(new[] { 3, 5 }, o.TAStoresToLock);
            Assert.True(o.ShowRankingReport);
            Assert.Equal(Side.Right, o.TAExtendSide);
            Assert.Equal(HashVersion.SHA256, o.HashVersion);
            Assert.Equal(TimeSpan.Zero, o.DefaultTimeZone.BaseUtcOffset);
        }

        [Fact]
        public void AddSystemOptionSpecialForms()
        {
            var o = new SystemOptions();
            o.AddSystemOption("TAStoresToLock", "*");
            // For TAStoresToLock, a star sets the list to null, while for PayrollExportStores a
            // star leaves the earlier list [4] in place.
            Assert.Null(o.TAStoresToLock);
            o.AddSystemOption("PayrollExportStores", "4");
            o.AddSystemOption("PayrollExportStores", "*");
            Assert.Equal(new[] { 4 }, o.PayrollExportStores);
            // ScheduleCompliance accepts "on" as true, but SegmentAccountabilityFirstLeaderOnly
            // takes only "1" as true, so "true" leaves it false.
            o.AddSystemOption("ScheduleCompliance", "on");
            Assert.True(o.ScheduleCompliance);
            o.AddSystemOption("SegmentAccountabilityFirstLeaderOnly", "true");
            Assert.False(o.SegmentAccountabilityFirstLeaderOnly);
            o.AddSystemOption("SegmentAccountabilityFirstLeaderOnly", "1");
            Assert.True(o.SegmentAccountabilityFirstLeaderOnly);
            // These options fall back instead of throwing. An unparseable PayrollFormat reads 1,
            // 40000 for MaxActivitiesPerShift reads -1, an empty AlternateMinutesPerSlot is null,
            // a negative lock-day count reads 0, and an empty side is Left.
            o.AddSystemOption("PayrollFormat", "x");
            Assert.Equal(1, o.PayrollFormat);
            o.AddSystemOption("MaxActivitiesPerShift", "40000");
            Assert.Equal(-1, o.MaxActivitiesPerShift);
            o.AddSystemOption("AlternateMinutesPerSlot", "");
            Assert.Null(o.AlternateMinutesPerSlot);
            o.AddSystemOption("TimeOffRequestLockDays", "-3");
            Assert.Equal(0, o.TimeOffRequestLockDays);
            o.AddSystemOption("TAExtendSide", "");
            Assert.Equal(Side.Left, o.TAExtendSide);
        }

        [Theory]
        [InlineData("MinutesPerSlot", "256")]
        [InlineData("DisplayWeekEnding", "1")]
        [InlineData("BusinessDayStart", null)]
        [InlineData("WeekDays", "")]
        public void AddSystemOptionStrictParsersThrow(string name, string value)
        {
            // These options parse strictly: the value shown for each one throws, unlike the
            // options above that fall back. Any exception type is accepted.
            Assert.ThrowsAny<Exception>(() => new SystemOptions().AddSystemOption(name, value));
        }

        [Fact]
        public void ShiftExchangeExpiryUsesInvariantCulture()
        {
            using var scope = new CultureScope("de-DE");
            var o = new SystemOptions();
            // In de-DE the comma is the decimal separator, yet "1.5" is still read as one and a
            // half, which shows this value is parsed culture-independently.
            o.AddSystemOption("ShiftExchangeManagerExpirationHours", "1.5");
            Assert.Equal(1.5, o.ShiftExchangeManagerExpirationHours);
        }

        [Fact]
        public void KeysAndValuesWithAnIMatchInATurkishCulture()
        {
            using var scope = new CultureScope("tr-TR");
            var o = new SystemOptions();
            o.AddSystemOption("TAExtendSide", "right");
            Assert.Equal(Side.Right, o.TAExtendSide);
            var s = new TabletLanguageStrings();
            s.AddString("storevisit_auditscoretotal", "Toplam");
            Assert.Equal("Toplam", s.StoreVisit_AuditScoreTotal);
            var l = new TabletLoginLanguageStrings();
            l.AddString("login_loginwithazure", "Azure");
            Assert.Equal("Azure", l.Login_LoginWithAzure);
        }

        [Fact]
        public void AddStringSetsPropertyByKeyIgnoringCase()
        {
            var s = new TabletLanguageStrings();
            s.AddString("all_ok", "OK");
            s.AddString("storevisit_auditscoretotal", "Total");
            // Keys match property names ignoring case. A near-miss key such as auditStoreTotal and
            // an unknown key set nothing, so the earlier Total value stays.
            s.AddString("storeVisit_auditStoreTotal", "ignored");
            s.AddString("no_such_key", "x");
            Assert.Equal("OK", s.All_OK);
            Assert.Equal("Total", s.StoreVisit_AuditScoreTotal);
            Assert.Throws<NullReferenceException>(() => s.AddString(null, "x"));

            var l = new TabletLoginLanguageStrings();
            l.AddString("ALL_YES", "Ja");
            l.AddString("login_loginwithazure", "Azure");
            Assert.Equal("Ja", l.All_Yes);
            Assert.Equal("Azure", l.Login_LoginWithAzure);
        }

        [Fact]
        public void MobileCopiesProjectServerObjects()
        {
            var o = new SystemOptions();
            o.AddSystemOption("MinutesPerSlot", "15");
            o.AddSystemOption("EmployeeFieldsToShowInMain", "1,2");
            o.AddSystemOption("IdealShiftLength", "");
            // TabletSystemOptions copies the values but shares the same EmployeeFieldsToShowInMain
            // list, and an empty IdealShiftLength comes through as 0.
            var t = new TabletSystemOptions(o);
            Assert.Equal(15, t.MinutesPerSlot);
            Assert.Same(o.EmployeeFieldsToShowInMain, t.EmployeeFieldsToShowInMain);
            Assert.Equal((short?)0, t.IdealShiftLength);
            Assert.Equal(15, new MobileSystemOptions(o).MinutesPerSlot);
            Assert.Throws<NullReferenceException>(() => new MobileSystemOptions(null));

            // A null parent location becomes 0 on the mobile copy.
            Assert.Equal(0, new MobileLocation(new Location(5, null, "C5", "Root", 1, 1, "m")).ParentLocationID);
            Assert.Equal(2, new MobileLocation(new Location(5, 2, "C5", "Child", 1, 1, "m")).ParentLocationID);

            var g = new UserGroup(4, "Leads", 7);
            Assert.Equal("Leads", new MobileUserGroup(g).Name);
            // TabletUserGroup keeps the same SecurityLevels object as the source group.
            var tg = new TabletUserGroup(g);
            Assert.Same(g.SecurityLevels, tg.SecurityLevels);
            Assert.Equal(4, tg.UserGroupID);
        }
    }
}
