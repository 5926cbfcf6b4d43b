/*
 * Drives the at-a-glance, dashboard, decision-tree and discussion-board model classes through
 * their public constructors and helpers. Each test checks how a class parses, converts or copies
 * literal input against exact expected values. The inputs are recurrence strings, a week of daily
 * content, data-integrity rows, decision-tree XML, communication documents and comma-separated
 * group lists, and the cases include null, empty and malformed ones. Culture-dependent checks run
 * inside a CultureScope, so number parsing and formatting do not depend on the machine's culture.
 */
using System.Xml;
using DORLALIA.Services.Foundation.Administration;
using DORLALIA.Services.Foundation.AtAGlance;
using DORLALIA.Services.Foundation.Base.KPIs;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.Communication;
using DORLALIA.Services.Foundation.Dashboard;
using DORLALIA.Services.Foundation.DecisionTree;
using DORLALIA.Services.Foundation.DiscussionBoards;
using Xunit;

namespace Foundation.Tests
{
    public class AtAGlanceAndContentTests
    {
        [Fact]
        public void RecurrenceDaysRoundTrip()
        {
            // Weekly days are read as day-of-week numbers and the non-numeric "x" is dropped, so
            // "1,3,x" gives Monday and Wednesday and writes back as "1,3".
            var weekly = new Recurrence(RecurrenceType.Weekly, 1, "1,3,x", RecurrenceRange.EndBy, null);
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Wednesday }, weekly.RecurrenceDays);
            Assert.Equal("1,3", weekly.GetRecurrenceDays());
            // For a monthly recurrence the three numbers are read by position into Week, Day and
            // Month, here 2, 4 and 6.
            var monthly = new Recurrence(RecurrenceType.Monthly, null, "2,4,6", RecurrenceRange.EndAfter, 3);
            Assert.Equal((2, 4, 6), ((int)monthly.Week, (int)monthly.Day, (int)monthly.Month));
            Assert.Equal("2,4,6", monthly.GetRecurrenceDays());
            // With only two numbers Week is expected to be 255, and the string still writes back
            // unchanged as "11,3".
            var byDate = new Recurrence(RecurrenceType.Monthly, null, "11,3", RecurrenceRange.NoEndDate, null);
            Assert.Equal(255, byDate.Week);
            Assert.Equal("11,3", byDate.GetRecurrenceDays());
            // An empty day list, and the Quarter type, give null rather than an empty string.
            Assert.Null(new Recurrence(RecurrenceType.Weekly, 1, "", RecurrenceRange.EndBy, null).GetRecurrenceDays());
            Assert.Null(new Recurrence(RecurrenceType.Quarter, 1, "1", RecurrenceRange.EndBy, null).GetRecurrenceDays());
        }

        [Fact]
        public void DailyContentCollectsTasksEventsAndTargets()
        {
            // en-US fixes the group separator and currency sign in the formatted values checked
            // below.
            using var scope = new CultureScope("en-US");
            // Employee sales of 1234.6 are expected back as "$1,235", a currency value with no
            // decimals.
            var info = new DailyContentInfo { Targets = new KPIDataRow(), EmployeeSales = new Dictionary<string, double> { { "Ann", 1234.6 } } };
            info.Tasks.Add(new TaskInfo { Name = "Count stock" });
            info.Events.Add(new EventInfo { Description = "Sale" });
            // The Date entry is not among the KPIs passed in, and TargetValues is expected to hold
            // only the NS value.
            info.Targets.Data.Add("Date", new KPIDataValue { TargetValue = DateTime.MinValue });
            // Number format with precision 1 turns 1500.26 into "1,500.3".
            info.Targets.Data.Add("NS", new KPIDataValue { NumberFormat = NumberFormats.Number, Precision = 1, TargetValue = 1500.26 });
            var kpis = new List<DashboardKPI> { new DashboardKPI(1, "NS", "Net sales") };
            var week = new Dictionary<byte, DailyContentInfo> { { 2, info } };

            // The day is looked up by its byte key in the week dictionary.
            var day = DailyContent.GetDailyContent(kpis, 2, week, true);
            Assert.Equal(new[] { "Count stock" }, day.GetTasksAsString());
            Assert.Equal(new[] { "Sale" }, day.GetEventsAsString());
            Assert.Equal(("Net sales", "1,500.3"), (day.TargetValues.Single().Name, day.TargetValues.Single().FormattedValue));
            Assert.Equal(("Ann", "$1,235"), (day.EmployeeTargetValues.Single().Name, day.EmployeeTargetValues.Single().FormattedValue));
            // Passing false leaves EmployeeTargetValues null, and key 3 is absent from the
            // dictionary, so that lookup gives null for the whole result.
            Assert.Null(DailyContent.GetDailyContent(kpis, 2, week, false).EmployeeTargetValues);
            Assert.Null(DailyContent.GetDailyContent(kpis, 3, week, true));
        }

        [Fact]
        public void DataIntegrityRowsCarryKpiFormats()
        {
            // DataValues stays null until the first AddDataValues call.
            var c = new DataIntegrityContainer(1, new DateTime(2024, 3, 4));
            Assert.Null(c.DataValues);
            // The arguments after the names carry the number format and precision that the row's
            // data descriptors are expected to copy.
            var sales = new DashboardKPI(1, "NS", "Net sales", null, null, (byte)NumberFormats.Currency, 2, 0, 0, false, false);
            var traffic = new DashboardKPI(2, "TR", "Traffic", null, null, (byte)NumberFormats.Number, 1, 0, 0, false, false);
            // The first call passes 90, which becomes 01:30 on the container date. Transaction
            // data is expected to keep NumberFormats.None and precision 0, while both traffic rows
            // take the Number format of the second KPI.
            c.AddDataValues(sales, traffic, null, 90, 100.5, 7, 40, null, true, 38);
            // This call's 30 gives 00:30, yet it is expected at index 1, so rows keep the order
            // they were added in rather than being sorted by time.
            c.AddDataValues(null, null, null, 30, 1, 1, 1, 2, false, 1);
            var row = c.DataValues[0];
            Assert.Equal(new DateTime(2024, 3, 4, 1, 30, 0), row.Date);
            Assert.Equal((NumberFormats.Currency, (byte)2, 100.5), (row.SalesData.NumberFormat, row.SalesData.Precision, row.SalesValue));
            Assert.Equal((NumberFormats.None, (byte)0, 7), (row.TransData.NumberFormat, row.TransData.Precision, row.TotalTrans));
            Assert.Equal(NumberFormats.Number, row.SuggestedTrafficData.NumberFormat);
            Assert.Equal(NumberFormats.Number, row.HistoricalTrafficData.NumberFormat);
            // The null passed among the values stays null rather than turning into zero, and the
            // true flag sets IsAdjusted.
            Assert.Null(row.SuggestedTrafficValue);
            Assert.True(row.IsAdjusted);
            Assert.Equal(new DateTime(2024, 3, 4, 0, 30, 0), c.DataValues[1].Date);
        }

        [Fact]
        public void DecisionTreeTranslationParsesNodes()
        {
            // The root element's type 1 is expected to read as Survey, with four responses and two
            // child nodes whose attributes fill the matching node properties.
            var xml = "<tree><node type=\"1\" description=\"q\" surveyQuestion=\"Why?\" response1=\"a\" response2=\"b\" response3=\"c\" response4=\"d\">"
                    + "<node type=\"3\" description=\"r\" coachingSuggestions=\"cs\" resourceMaterials=\"rm\"/><node type=\"0\" description=\"k\"/></node></tree>";
            var t = new DecisionTreeTranslation("t", xml).Tree;
            Assert.Equal((NodeTypes.Survey, "q", "Why?", "d"), (t.Type, t.Description, t.SurveyQuestion, t.Response4));
            Assert.Equal(2, t.Children.Count);
            Assert.Equal(("cs", "rm"), (t.Children[0].CoachingSuggestions, t.Children[0].ResourceMaterials));
            // An attribute missing from the element leaves its property null.
            Assert.Null(t.Children[1].SurveyQuestion);
            // Null XML gives a null tree, malformed XML throws XmlException, and a node without a
            // type attribute throws NullReferenceException.
            Assert.Null(new DecisionTreeTranslation("t", null).Tree);
            Assert.Throws<XmlException>(() => new DecisionTreeTranslation("t", "<tree>"));
            Assert.Throws<NullReferenceException>(() => new DecisionTreeTranslation("t", "<tree><node description=\"x\"/></tree>"));
        }

        [Fact]
        public void DecisionNodeDoubleValueUsesCurrentCulture()
        {
            // German culture uses a decimal comma, so "2,5" parses to 2.5, and text that does not
            // parse gives 0 rather than an exception.
            using var scope = new CultureScope("de-DE");
            Assert.Equal(2.5, new DecisionTreeNode { Value = "2,5" }.DoubleValue);
            Assert.Equal(0, new DecisionTreeNode { Value = "n/a" }.DoubleValue);
        }

        [Fact]
        public void CommunicationDocumentsBecomeBoardAttachments()
        {
            // Built from a communication document, the board ID is -1, the communication ID is
            // copied, and a non-zero FileID makes it a file.
            var item = new CommunicationDocumentListItem { CommunicationID = 4, FileID = 9, Name = "Plan", Description = "d", Creator = "Ann", StartDate = new DateTime(2024, 3, 4) };
            var doc = new DiscussionBoardDocument(item);
            Assert.Equal((-1, 4, true, 9, "Plan", new DateTime(2024, 3, 4)), (doc.DiscussionBoardID, doc.CommunicationDocumentID, doc.IsFile, doc.FileID, doc.Name, doc.StartDate));
            // With FileID 0 and no start date, IsFile is false and StartDate falls back to today.
            // Yesterday is also accepted, in case the date rolls over while the test runs.
            item.FileID = 0;
            item.StartDate = null;
            var group = new DiscussionBoardGroupDocument(item);
            Assert.False(group.IsFile);
            Assert.Equal(-1, group.DiscussionBoardGroupID);
            Assert.True(group.StartDate == DateTime.Today || group.StartDate == DateTime.Today.AddDays(-1));
            // The dashboard overload maps DocumentTitle to Name, Content to Description and
            // UserName to Creator.
            var dash = new CommunicationDashboardData { CommunicationID = 5, FileID = 2, DocumentTitle = "T", Content = "C", UserName = "U", StartDate = new DateTime(2024, 1, 1) };
            var fromDash = new DiscussionBoardDocument(dash);
            Assert.Equal(("T", "C", "U", true), (fromDash.Name, fromDash.Description, fromDash.Creator, fromDash.IsFile));
            Assert.Equal("T", new DiscussionBoardGroupDocument(dash).Name);
        }

        // X1 (these replace the list)
        [Fact]
        public void CustomGroupsAreReplacedByParsedIds()
        {
            // Ids are split on commas with spaces allowed, and blanks, non-numbers such as "x" and
            // repeats are dropped. So "5, 7,,x,5" leaves 5 and 7, with no trace of the earlier
            // "1".
            var msg = new Message();
            msg.AddToCustomStoreGroup("1");
            msg.AddToCustomStoreGroup("5, 7,,x,5");
            msg.AddToCustomLocationGroup("2,2,3");
            Assert.Equal(new[] { 5, 7 }, msg.CustomStoreGroup);
            Assert.Equal(new[] { 2, 3 }, msg.CustomLocationGroup);
            var ev = new Event();
            ev.AddToCustomStoreGroup("5,5, 7,,a");
            // A null string leaves an empty list rather than null.
            ev.AddToCustomStoreGroup(null);
            Assert.Empty(ev.CustomStoreGroup);
            // A list that starts out null is created by the call.
            var survey = new StoreSurvey { CustomStoreGroup = null };
            survey.AddToCustomStoreGroup("1, 2,x,2");
            Assert.Equal(new[] { 1, 2 }, survey.CustomStoreGroup);
            var doc = new CommunicationDocumentListItem();
            doc.AddToCustomStoreGroup("3,7,x,3, 9");
            // UserGroup keeps the same rule: "4,4" followed by "6" ends as just 6.
            doc.AddToUserGroup("4,4");
            doc.AddToUserGroup("6");
            Assert.Equal(new[] { 3, 7, 9 }, doc.CustomStoreGroup);
            Assert.Equal(new[] { 6 }, doc.UserGroup);
        }
    }
}
