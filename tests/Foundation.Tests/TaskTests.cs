/*
 * xUnit tests that fix how the task-management model types copy, convert and clear their data:
 * which parts of a clone are shared with the source, how assignee and store ids parse from comma
 * text, and what edits and conversions carry over. Each test builds its objects directly and
 * shares no state with the others.
 */
using DORLALIA.Services.Foundation.Administration;
using DORLALIA.Services.Foundation.AtAGlance;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.TaskManagement;
using Xunit;
using TMTask = DORLALIA.Services.Foundation.TaskManagement.Task;

namespace Foundation.Tests
{
    public class TaskTests
    {
        [Fact]
        public void TaskCloneIsShallow()
        {
            var loc = new TaskLocation(1, null, null, "4,5", DateTime.MinValue, DateTime.MaxValue, 2);
            var t = new TMTask { TaskID = 3, Name = "Count", Recurrence = new Recurrence(RecurrenceType.Weekly, 1, "1", RecurrenceRange.EndBy, null), AssignedToIDs = "3,7" };
            t.TaskLocations.Add(loc);
            var c = t.Clone();
            Assert.Equal((3, "Count", "3,7"), (c.TaskID, c.Name, c.AssignedToIDs));
            // Clone gives the copy its own location list, but the TaskLocation inside and the
            // Recurrence object are the same instances as in the source.
            Assert.NotSame(t.TaskLocations, c.TaskLocations);
            Assert.Same(loc, c.TaskLocations[0]);
            Assert.Same(t.Recurrence, c.Recurrence);
            Assert.Equal("Weekly", c.RecurrenceType);
            // With no Recurrence set, the RecurrenceType text falls back to "None".
            Assert.Equal("None", new TMTask().RecurrenceType);

            // Checks that status, completion and scheduling fields are carried into the clone as
            // well.
            var done = new TMTask { Status = 2, CompletedBy = 7, Hours = 1.5, Comments = "ok", Reason = "late", StartDate = new DateTime(2024, 3, 4), EndDate = new DateTime(2024, 3, 8), AssignedTo = 9 }.Clone();
            Assert.Equal(((byte)2, 7, (double?)1.5, "ok", "late", new DateTime(2024, 3, 4), new DateTime(2024, 3, 8), (int?)9),
                (done.Status, done.CompletedBy, done.Hours, done.Comments, done.Reason, done.StartDate, done.EndDate, done.AssignedTo));
        }

        [Fact]
        public void AssigneesRoundTripThroughText()
        {
            var t = new TMTask();
            Assert.Empty(t.Assignees);
            t.Assignees = new List<int> { 3, 7 };
            Assert.Equal("3,7", t.AssignedToIDs);
            // Empty entries between commas are skipped, so "4,,9" reads back as 4 and 9.
            t.AssignedToIDs = "4,,9";
            Assert.Equal(new[] { 4, 9 }, t.Assignees);
            // Setting bad text succeeds, and the FormatException only surfaces when Assignees is
            // read.
            t.AssignedToIDs = "4,x";
            Assert.Throws<FormatException>(() => t.Assignees);
        }

        [Fact]
        public void TaskLocationCloneAndClear()
        {
            // Unlike Assignees, CustomStoreGroup drops the non-numeric entry and the repeated 5,
            // so "5,x,5,7" becomes 5 and 7.
            var loc = new TaskLocation(1, 2, 3, "5,x,5,7", new DateTime(2024, 1, 1), new DateTime(2024, 2, 1), 1.5) { TaskStoreGroupID = 8, TaskLocationID = 11 };
            Assert.Equal(new[] { 5, 7 }, loc.CustomStoreGroup);
            var c = loc.Clone();
            // The clone owns its own group list, so adding 9 there leaves the source with two
            // entries.
            c.CustomStoreGroup.Add(9);
            Assert.Equal((1, 2, 3, 8, 11), (c.LocationID.Value, c.StoreID.Value, c.StoreAttributeID.Value, c.TaskStoreGroupID.Value, c.TaskLocationID.Value));
            Assert.Equal(2, loc.CustomStoreGroup.Count);
            // After this call the group holds only 6, not 5, 7 and 6.
            loc.AddToCustomStoreGroup("6");
            Assert.Equal(new[] { 6 }, loc.CustomStoreGroup);
            // ClearLocations resets the location, store and attribute ids, TaskLocationID and the
            // group, but keeps TaskStoreGroupID, effort and dates.
            loc.ClearLocations();
            Assert.Equal((null, null, null, null, 0), (loc.LocationID, loc.StoreID, loc.StoreAttributeID, loc.TaskLocationID, loc.CustomStoreGroup.Count));
            Assert.Equal((8, 1.5, new DateTime(2024, 1, 1)), (loc.TaskStoreGroupID.Value, loc.EstimatedWorkEffort.Value, loc.StartDate));
            // IsEmpty becomes true here only once TaskStoreGroupID is also null.
            Assert.False(loc.IsEmpty);
            loc.TaskStoreGroupID = null;
            Assert.True(loc.IsEmpty);
        }

        [Fact]
        public void TaskCategoryEdits()
        {
            var name = new SoftAddName { Language = "fr", SoftName = "Inventaire" };
            var cat = new TaskCategory(2, "Stock", "#fff", true);
            cat.SoftAddNames.Add(name);
            var oldList = cat.SoftAddNames;
            var edit = cat.Clone();
            Assert.False(edit.IsEdited);
            Assert.Same(name, edit.SoftAddNames[0]);
            edit.Name = "Inventory";
            edit.FontColor = "#111";
            // ApplyDifferences copies the edited name and colour, sets IsEdited, empties the old
            // list and gives cat a new list holding the same SoftAddName instance.
            cat.ApplyDifferences(edit);
            Assert.Equal(("Inventory", "#111", 2, true), (cat.Name, cat.FontColor, cat.TaskCategoryID, cat.IsEdited));
            Assert.Empty(oldList);
            Assert.NotSame(edit.SoftAddNames, cat.SoftAddNames);
            Assert.Same(name, cat.SoftAddNames.Single());
        }

        [Fact]
        public void CalendarTaskConvertsWithoutDates()
        {
            var ct = new CalendarTask { TaskID = 6, Name = "Audit", StartDate = new DateTime(2024, 3, 4), EndDate = new DateTime(2024, 3, 5), AssignedToIDs = "2" };
            var t = ct.ConvertToTask();
            Assert.Equal((6, "Audit", "2"), (t.TaskID, t.Name, t.AssignedToIDs));
            // Conversion keeps id, name and assignees but leaves StartDate at its default.
            Assert.Equal(default(DateTime), t.StartDate);
        }

        [Fact]
        public void OnlyChildStoreGroupsKeepStores()
        {
            var ids = new List<int> { 1, 2 };
            var child = new TaskStoreGroup(2, 1, "child", false, ids);
            // The constructor copies the ids, so adding 3 afterwards does not reach the group.
            ids.Add(3);
            Assert.Equal(new[] { 1, 2 }, child.StoreIDs);
            // A group without a parent id gets an empty store list.
            Assert.Empty(new TaskStoreGroup(1, null, "root", false, ids).StoreIDs);
        }
    }
}
