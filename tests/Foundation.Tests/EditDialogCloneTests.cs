/*
 * Exercises the edit pattern where Clone makes a working copy and ApplyDifferences writes chosen
 * fields of that copy back onto the original. The tests pin which fields each Clone copies, resets
 * or drops, which fields ApplyDifferences leaves untouched, and how list members move between the
 * two objects. Each test builds its own objects, so no state is shared between them.
 */
using DORLALIA.Services.Foundation.Administration;
using DORLALIA.Services.Foundation.Communication;
using DORLALIA.Services.Foundation.Dashboard;
using DORLALIA.Services.Foundation.Statistics;
using DORLALIA.Services.Foundation.TaskManagement;
using Xunit;

namespace Foundation.Tests
{
    // X2
    public class EditDialogCloneTests
    {
        [Fact]
        public void CommunicationCategoryCloneThenApply()
        {
            var fr = new SoftAddName { Language = "fr", SoftName = "Ventes" };
            var cat = new CommunicationCategory(4, "Sales", "#f00", 3, true, false, false, true, "#222");
            cat.SoftAddNames.Add(fr);
            cat.SubCategories.Add(new CommunicationSubCategory());
            var oldNames = cat.SoftAddNames;
            // Clone copies the ID, name and both colours but resets DisplayOrder to -1 and
            // IsEdited to false. It starts with no subcategories, and its name list holds the same
            // SoftAddName instances as the original's.
            var edit = cat.Clone();
            Assert.Equal((4, "Sales", "#f00", "#222", (short)-1, false), (edit.CommunicationCategoryID, edit.Name, edit.Color, edit.FontColor, edit.DisplayOrder, edit.IsEdited));
            Assert.Empty(edit.SubCategories);
            Assert.Same(fr, edit.SoftAddNames.Single());
            edit.Name = "Retail";
            edit.Color = "#0f0";
            edit.SoftAddNames.Add(new SoftAddName { Language = "de", SoftName = "Verkauf" });
            // ApplyDifferences copies Name and Color but keeps the original DisplayOrder 3 rather
            // than the clone's -1, and leaves the one subcategory in place.
            cat.ApplyDifferences(edit);
            Assert.Equal(("Retail", "#0f0", (short)3, 1), (cat.Name, cat.Color, cat.DisplayOrder, cat.SubCategories.Count));
            // The original list object is emptied and replaced by a new two-entry list that is
            // neither the old list nor the edit's list, so anyone holding the old reference sees
            // it cleared.
            Assert.Empty(oldNames);
            Assert.Equal(2, cat.SoftAddNames.Count);
            Assert.NotSame(edit.SoftAddNames, cat.SoftAddNames);
            edit.SoftAddNames = null;
            // A null name list on the edit makes ApplyDifferences throw ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => cat.ApplyDifferences(edit));
        }

        [Fact]
        public void CommunicationSubCategoryCloneThenApply()
        {
            var sub = new CommunicationSubCategory(7, 4, "Promo", "#00f", 2, false, false, false);
            sub.SoftAddNames.Add(new SoftAddName { Language = "fr", SoftName = "Promo" });
            var edit = sub.Clone();
            Assert.Equal((7, 4, "Promo", (short)-1, 1), (edit.CommunicationSubCategoryID, edit.CommunicationCategoryID, edit.Name, edit.DisplayOrder, edit.SoftAddNames.Count));
            edit.Name = "Offers";
            edit.CommunicationCategoryID = 9;
            edit.SoftAddNames.Clear();
            // Only Name is written back: the edited category ID 9 and the clone's DisplayOrder -1
            // are ignored, while the cleared name list empties the original's.
            sub.ApplyDifferences(edit);
            Assert.Equal(("Offers", 4, (short)2), (sub.Name, sub.CommunicationCategoryID, sub.DisplayOrder));
            Assert.Empty(sub.SoftAddNames);
        }

        [Fact]
        public void KpiClonesCopyEveryField()
        {
            var d = new DashboardKPI(1, "n", "d", "e", "r", 2, 3, 4, 5, true, false, true) { GreenPositiveTolerance = 6, GreenNegativeTolerance = 7 };
            var dc = d.Clone();
            Assert.Equal((1, "n", "d", "e", "r", (byte)2, (byte)3, (byte)4, (byte)5, true, false, true, (byte)6, (byte)7),
                (dc.KPIID, dc.Name, dc.Description, dc.Expression, dc.ReturnType, dc.NumberFormatID, dc.Precision, dc.PositiveTolerance, dc.NegativeTolerance,
                 dc.ShowInEmployeeDashboard, dc.ShowTargetInEmployeeDashboard, dc.Summed, dc.GreenPositiveTolerance, dc.GreenNegativeTolerance));

            // Unlike the dashboard KPI, this Clone copies the constructor fields and flags but not
            // SelectedValue or PreviousValue, which come back null.
            var s = new StatisticsKPI(1, "n", "d", "e", "r", 2, 3, 4, 5, true, false, true, false, false, true, true) { SelectedValue = "10", PreviousValue = "9" };
            var sc = s.Clone();
            Assert.Equal((1, "n", "d", "e", "r", (byte)2, (byte)3, (byte)4, (byte)5),
                (sc.KPIID, sc.Name, sc.Description, sc.Expression, sc.ReturnType, sc.NumberFormatID, sc.Precision, sc.PositiveTolerance, sc.NegativeTolerance));
            Assert.Equal((true, false, true, false, false, true, true),
                (sc.ShowInStatistics, sc.ShowTargetInStatistics, sc.ShowInEmployeeSales, sc.ShowTargetInEmployeeSales, sc.ShowInReports, sc.UsesLYData, sc.IsToTarget));
            Assert.Null(sc.SelectedValue);
            Assert.Null(sc.PreviousValue);
        }

        [Fact]
        public void StoreTaskCompletionClone()
        {
            var p = new StoreTaskPercentageCompletionData { StoreID = 3, StoreCode = "003", StoreName = "Main", WeeklyPercentage = 87.25, YearlyPercentage = 50 };
            var c = p.Clone();
            // Store joins the code and the name with a space, so 003 and Main become "003 Main".
            Assert.Equal((3, "003 Main", 87.25, 50.0), (c.StoreID, c.Store, c.WeeklyPercentage, c.YearlyPercentage));
        }
    }
}
