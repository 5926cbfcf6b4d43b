/*
 * Drives the task planning and task tracking controls through their Android renderers and checks
 * the frames, texts and icons of the native views they build. Planning tests size the renderer at
 * 1600 x 800 px, read each bar's margin-and-size frame, and use points inside those frames to
 * reach the TaskClicked event and to fold a category. The tracking test reads the six children of
 * the rendered control in order, before and after a parent row folds and after ItemsSource is
 * replaced. Language strings are registered on FenbeRo's singleton first because the folded label
 * and the footer title show them.
 */
using System.Globalization;
using Android.Graphics;
using Android.Widget;
using ElvoRa;
using ElvoRa.Components.Tasks.Classes;
using ElvoRa.Components.Tasks.Controls;
using ElvoRa.Droid;
using ElvoRa.Droid.Renderers;
using Xunit;
using Rectangle = Xamarin.Forms.Rectangle;

namespace Droid.Tests
{
    [Collection("App")]
    public class TaskBoardTests
    {
        /// <summary>
        /// Day 0 for the Task helper; it is a Monday, matching FirstDayOfWeek, so a day offset is
        /// also a column index.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2023, 1, 2);

        /// <summary>
        /// (left margin, top margin, width, height) of a view's frame, in pixels.
        /// </summary>
        private static (int, int, int, int) Frame(Android.Views.View v) =>
            (Ui.Frame(v).LeftMargin, Ui.Frame(v).TopMargin, Ui.Frame(v).Width, Ui.Frame(v).Height);

        /// <summary>
        /// Percent is id × 20, so ids 1, 2 and 3 show "20%", "40%" and "60%".
        /// </summary>
        private static TaskPlanningTask Task(int id, string name, int startDay, int endDay) =>
            new TaskPlanningTask { TaskID = id, TaskName = name, StartDate = Monday.AddDays(startDay), EndDate = Monday.AddDays(endDay), PercentComplete = id * 20 + "%" };

        [Fact]
        public void Planning_ShowsCategoriesAndTaskBarsAcrossTheWeek_ATapOnABarReachesTheControl_AndACategoryFolds()
        {
            FenbeRo.Singleton().LanguageStrings.AddString("All_Tasks", "tasks");
            var cleaning = new TaskPlanningRow { CategoryName = "Cleaning", CategoryColor = "#FFCC00", PercentComplete = "50%" };
            // Windows is added before Floors yet is shown after it, so the rows are not drawn in
            // list order.
            cleaning.Tasks.AddRange(new[] { Task(2, "Windows", 3, 3), Task(1, "Floors", 0, 2) });
            var stock = new TaskPlanningRow { CategoryName = "Stock", CategoryColor = "#00CC00", Tasks = { Task(3, "Shelves", 1, 1) } };
            var control = new TaskPlanningControl { CellWidth = 100, FirstDayOfWeek = DayOfWeek.Monday, ItemsSource = new List<TaskPlanningRow> { cleaning, stock } };
            var clicked = new List<int>();
            control.TaskClicked += (s, id) => clicked.Add(id);
            var r = Ui.Render<TaskPlanningControlRenderer>(control);
            control.Layout(new Rectangle(0, 0, 800, 400));
            Ui.Size(r, 1600, 800); // density 2: one day 200 px, bars from 135 dips (270 px)

            Assert.Equal(new[] { "Cleaning", "Floors", "20%", "Windows", "40%", "Stock", "Shelves", "60%" }, Ui.Texts(r));
            Assert.Equal((0, 0, 200, 144), Frame(Ui.Text(r, "Cleaning").Parent)); // two 35-dip rows and a 2-dip gap
            // Bars start 270 px in; Floors covers days 0 to 2, three 200-px days = 600 px, whose
            // last 60 px hold its "20%" label at 810, leaving 540 for the bar.
            Assert.Equal((270, 0, 540, 70), Frame(Ui.Text(r, "Floors")));
            Assert.Equal((810, 0, 60, 70), Frame(Ui.Text(r, "20%")));
            // A one-day bar is 200 − 60 = 140 px; Windows on day 3 starts at 270 + 3 × 200 = 870
            // on the second row, 74 = 70 + 4 px down.
            Assert.Equal((870, 74, 140, 70), Frame(Ui.Text(r, "Windows")));
            // Shelves on day 1 starts at 270 + 200 = 470; its top of 154 is 10 px below the 144-px
            // Cleaning block.
            Assert.Equal((470, 154, 140, 70), Frame(Ui.Text(r, "Shelves")));
            Assert.Equal(Color.ParseColor("#FFCC00"), Ui.Text(r, "Floors").BackgroundColor);
            Assert.Equal(Resource.Drawable.ic_minus, Ui.All(r).OfType<ImageView>().Single().ImageResource);
            Assert.False(Ui.Text(r, "Stock").Clickable); // a single task does not fold

            // 300,20 lies inside Floors (x 270–810, y 0–70) and 900,80 inside Windows (x 870–1010,
            // y 74–144), giving task ids 1 then 2.
            Ui.Tap(r, 300, 20);
            Ui.Tap(r, 900, 80);
            Assert.Equal(new[] { 1, 2 }, clicked);

            // 20,20 lies inside the Cleaning category cell (x 0–200, y 0–144).
            Ui.Tap(r, 20, 20);

            Assert.True(cleaning.Collapsed);
            Assert.Equal(new[] { "Cleaning", "2 tasks", "50%", "Stock", "Shelves", "60%" }, Ui.Texts(r));
            // The folded bar spans the category's earliest start to latest end, days 0 to 3: 4 ×
            // 200 − 60 = 740 px, followed by the category's own "50%" at 1010.
            Assert.Equal((270, 0, 740, 70), Frame(Ui.Text(r, "2 tasks")));
            Assert.Equal((1010, 0, 60, 70), Frame(Ui.Text(r, "50%")));
            // With Cleaning down to one 70-px row, Shelves moves up from 154 to 80, still 10 px
            // below it.
            Assert.Equal(80, Ui.Frame(Ui.Text(r, "Shelves")).TopMargin);
            Assert.Equal(Resource.Drawable.ic_plus, Ui.All(r).OfType<ImageView>().Single().ImageResource);
        }

        [Fact]
        public void Planning_EndsABarThatRunsIntoTheNextWeekAtTheLastDay_FoldedOrNot()
        {
            FenbeRo.Singleton().LanguageStrings.AddString("All_Tasks", "tasks");
            // Reset runs from day 4 to day 8, past the end of the week shown.
            var moves = new TaskPlanningRow { CategoryName = "Moves", CategoryColor = "#FFCC00", PercentComplete = "50%", Tasks = { Task(1, "Reset", 4, 8), Task(2, "Count", 5, 5) } };
            var control = new TaskPlanningControl { CellWidth = 100, FirstDayOfWeek = DayOfWeek.Monday, ItemsSource = new List<TaskPlanningRow> { moves } };
            var r = Ui.Render<TaskPlanningControlRenderer>(control);
            control.Layout(new Rectangle(0, 0, 800, 400));
            Ui.Size(r, 1600, 800);

            // 270 + 4 × 200 = 1070; the bar is cut at day 6, so it spans three days: 600 − 60 =
            // 540 px.
            Assert.Equal((1070, 0, 540, 70), Frame(Ui.Text(r, "Reset"))); // Friday to Sunday
            Ui.Tap(r, 20, 20);
            // Folded, the category spans Reset and Count from day 4 to the same cut at day 6, so
            // the bar keeps the 540-px frame.
            Assert.Equal((1070, 0, 540, 70), Frame(Ui.Text(r, "2 tasks")));
        }

        [Fact]
        public void Tracking_ShowsLocationsTasksPercentCellsAndTheAverageEffortFooter_AndFoldsAParent()
        {
            // The invariant culture is set for the test and restored in finally even when an
            // assertion fails.
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var strings = FenbeRo.Singleton().LanguageStrings;
                strings.AddString("All_Location", "Location");
                strings.AddString("Tasks_AvgStoreProjectedWorkEffort", "avg store projected work effort");
                // One location row with a task cell for each (id, percent) pair.
                TaskTrackingRow Row(string name, params (int id, string percent)[] tasks) => new TaskTrackingRow
                    { LocationName = name, Tasks = tasks.Select(t => new TaskTrackingTask { TaskID = t.id, PercentComplete = t.percent }).ToList() };
                var north = Row("North", (1, "50%"), (2, "100%"));
                north.Children.Add(Row("N1", (2, "25%")));
                var control = new TaskTrackingControl
                {
                    Header = new List<TaskTrackingHeader>
                    {
                        new TaskTrackingHeader { TaskID = 1, TaskName = "Count", Date = "01/02", TotalHoursWorkEffort = "3.5" },
                        new TaskTrackingHeader { TaskID = 2, TaskName = "Clean", Date = "01/03", TotalHoursWorkEffort = "1.0" },
                    },
                    ItemsSource = new List<TaskTrackingRow> { north, Row("South", (1, "0%")) },
                };
                var r = Ui.Render<TaskTrackingControlRenderer>(control);
                control.Layout(new Rectangle(0, 0, 600, 400)); // 1200 x 800 px: store column 400, task columns 200, rows 80
                Android.Views.View Part(int i) => r.Control.GetChildAt(i); // corner, footer title, left, header, body, footer

                Assert.Equal("Location", ((TextView)Part(0)).Text);
                // The footer title shows the registered string in title case; its top of 730 is 70
                // px above the 800-px bottom.
                Assert.Equal(("Avg Store Projected Work Effort", 730), (((TextView)Part(1)).Text, Ui.Frame(Part(1)).TopMargin));
                Assert.Equal(new[] { "North", "N1", "South" }, Ui.Texts(Part(2)));
                Assert.Equal(new[] { "Count", "1", "01/02", "Clean", "2", "01/03" }, Ui.Texts(Part(3)));
                // The id line of the header: "2" is in the second 200-px column, 50 px down under
                // the name line, 50 px tall.
                Assert.Equal((200, 50, 200, 50), Frame(Ui.Text(Part(3), "2")));
                // North has cells for both tasks, N1 only for task 2 and South only for task 1,
                // four cells in all.
                Assert.Equal(new[] { "50%", "100%", "25%", "0%" }, Ui.Texts(Part(4)));
                // N1's only cell is in task 2's column (left 200) on the second 80-px row.
                Assert.Equal((200, 80), (Ui.Frame(Ui.Text(Part(4), "25%")).LeftMargin, Ui.Frame(Ui.Text(Part(4), "25%")).TopMargin));
                Assert.Equal(160, Ui.Frame(Ui.Text(Part(4), "0%")).TopMargin);
                Assert.Equal(new[] { "3.5", "1.0" }, Ui.Texts(Part(5)));
                Assert.Equal(200, Ui.Frame(Ui.Text(Part(5), "1.0")).LeftMargin);
                Assert.Equal(Resource.Drawable.collapse_dark, Ui.All(Part(2)).OfType<ImageView>().Single().ImageResource);

                // Clicking the North label hides N1 and its "25%" cell and swaps the icon.
                Ui.Text(Part(2), "North").PerformClick();

                Assert.Equal(new[] { "North", "South" }, Ui.Texts(Part(2)));
                Assert.Equal(new[] { "50%", "100%", "0%" }, Ui.Texts(Part(4)));
                Assert.Equal(Resource.Drawable.expand_dark, Ui.All(Part(2)).OfType<ImageView>().Single().ImageResource);

                // The new rows show without another Layout call, and the footer title keeps its
                // 730-px top.
                control.ItemsSource = new List<TaskTrackingRow> { Row("West", (2, "10%")) }; // redrawn at the same size
                Assert.Equal(new[] { "West" }, Ui.Texts(r.Control.GetChildAt(2)));
                Assert.Equal(730, Ui.Frame(r.Control.GetChildAt(1)).TopMargin);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
