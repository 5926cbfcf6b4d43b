/*
 * Renders TreeGrid controls and checks the native views they produce: the corner title, the left
 * row titles, one or two header lines and the body cells, each placed by a margin frame. Grid
 * builds a control with alternate column shading, lays it out at 600 x 400 dips and sizes the
 * renderer at 1200 x 800 px; the tests then look up views among the first four children of the
 * renderer's control. They pin 240-px columns, 80-px rows and header lines, a 400-px title column,
 * folding a parent row, redraws after ItemsSource or Header change, and grouped headers whose
 * sub-columns share one shade.
 */
using Android.Graphics;
using Android.Widget;
using ElvoRa.Controls;
using ElvoRa.Droid;
using ElvoRa.Droid.Renderers;
using Xunit;
using Rectangle = Xamarin.Forms.Rectangle;
using View = Android.Views.View;

namespace Droid.Tests
{
    [Collection("App")]
    public class TreeGridTests
    {
        /// <summary>
        /// Shade of alternate columns, or of alternate column groups when headers are grouped; the
        /// others stay white.
        /// </summary>
        private static readonly Color Grey = Color.ParseColor("#F3F3F3");

        /// <summary>
        /// One row with a title and one value per (header ID, value) pair; an ID may repeat.
        /// </summary>
        private static TreeGridRow Row(string title, params (string id, string value)[] cols) =>
            new TreeGridRow { Title = title, Columns = cols.Select(c => new TreeGridColumn { ID = c.id, Value = c.value }).ToList() };

        private static (TreeGrid grid, TreeGridRenderer renderer) Grid(List<TreeGridHeader> header, params TreeGridRow[] rows)
        {
            var grid = new TreeGrid { Title = "Store", AlternateColumnColors = true, Header = header, ItemsSource = rows.ToList() };
            var renderer = Ui.Render<TreeGridRenderer>(grid);
            grid.Layout(new Rectangle(0, 0, 600, 400)); // dips; density 2
            Ui.Size(renderer, 1200, 800);
            return (grid, renderer);
        }

        // Control: the corner title, then the left, header and body scrollers (each holding its layout).
        private static View Part(TreeGridRenderer r, int index) => r.Control.GetChildAt(index);

        [Fact]
        public void Draw_ShowsTitleHeadersRowsAndShadedValues_AndATapOnAParentsArrowCollapsesIt()
        {
            var north = Row("North", ("S", "10"), ("H", "5"));
            north.Children.Add(Row("N1", ("S", "4"), ("H", "2")));
            var (_, r) = Grid(new List<TreeGridHeader> { new TreeGridHeader { ID = "S", Header = "Sales" }, new TreeGridHeader { ID = "H", Header = "Hours" } },
                north, Row("South", ("S", "7")));

            Assert.Equal("Store", ((TextView)Part(r, 0)).Text);
            Assert.Equal(new[] { "North", "N1", "South" }, Ui.Texts(Part(r, 1)));
            Assert.Equal(new[] { "Sales", "Hours" }, Ui.Texts(Part(r, 2)));
            Assert.Equal(new[] { "10", "5", "4", "2", "7" }, Ui.Texts(Part(r, 3)));
            var five = Ui.Text(Part(r, 3), "5");
            // Hours is the second column: left 240, width 240, height 80, on the first body row at
            // top 0.
            Assert.Equal((240, 0, 240, 80), (Ui.Frame(five).LeftMargin, Ui.Frame(five).TopMargin, Ui.Frame(five).Width, Ui.Frame(five).Height));
            Assert.Equal(Grey, five.BackgroundColor);
            Assert.Equal(Color.White, Ui.Text(Part(r, 3), "10").BackgroundColor);
            Assert.Equal(160, Ui.Frame(Ui.Text(Part(r, 3), "7")).TopMargin);
            // South has no "H" value, so its Hours slot holds the only plain View in the body, on
            // the third row (160) and still shaded grey.
            var emptyHours = Ui.All(Part(r, 3)).Single(v => v.GetType() == typeof(View));
            Assert.Equal((240, 160, Grey), (Ui.Frame(emptyHours).LeftMargin, Ui.Frame(emptyHours).TopMargin, emptyHours.BackgroundColor));
            Assert.Equal(Resource.Drawable.arrow_down, Ui.All(Part(r, 1)).OfType<ImageView>().Single().ImageResource);
            Assert.Contains(Ui.Draw(r), o => o.Name == "DrawText" && (string)o.Args[0] == "N1");

            // 5 px from the left and 10 px into the first row, which starts under the 80-px
            // header.
            Ui.Tap(r, 5, 80 + 10); // north's arrow, below the 80 px header

            Assert.True(north.Collapsed);
            Assert.Equal(new[] { "North", "South" }, Ui.Texts(Part(r, 1)));
            Assert.Equal(new[] { "10", "5", "7" }, Ui.Texts(Part(r, 3)));
            // With N1 hidden, South moves up one 80-px row.
            Assert.Equal(80, Ui.Frame(Ui.Text(Part(r, 3), "7")).TopMargin);
            Assert.Equal(Resource.Drawable.arrow_right, Ui.All(Part(r, 1)).OfType<ImageView>().Single().ImageResource);
        }

        [Fact]
        public void NewItemsSource_RedrawsAtTheSameSize()
        {
            var (grid, r) = Grid(new List<TreeGridHeader> { new TreeGridHeader { ID = "S", Header = "Sales" } }, Row("North", ("S", "10")));

            grid.ItemsSource = new List<TreeGridRow> { Row("West", ("S", "3")) };

            Assert.Equal(new[] { "West" }, Ui.Texts(Part(r, 1)));
            // The 400-px title column and 80-px header come off the 1200 x 800 area, leaving the
            // body 800 x 720 after the new ItemsSource.
            Assert.Equal((1200 - 400, 800 - 80), (Ui.Frame(Part(r, 3)).Width, Ui.Frame(Part(r, 3)).Height));
        }

        [Fact]
        public void GroupedHeaders_SpanTheirSubColumnsOnASecondLine_AndShadeByGroup()
        {
            var (grid, r) = Grid(new List<TreeGridHeader>
                {
                    new TreeGridHeader { ID = "A", Header = "Week 1", GroupedHeader = new List<string> { "Plan", "Actual" } },
                    new TreeGridHeader { ID = "B", Header = "Week 2", GroupedHeader = new List<string> { "Plan", "Actual" } },
                    new TreeGridHeader { ID = "C", Header = "Week 3", GroupedHeader = new List<string> { "Plan", "Actual" } },
                },
                Row("North", ("A", "1"), ("A", "2"), ("C", "5"), ("C", "6")));

            // Grouped headers make two 80-px header lines, so the corner is 160 px high.
            Assert.Equal(160, Ui.Frame(Part(r, 0)).Height);
            var week2 = Ui.Text(Part(r, 2), "Week 2");
            // Each group spans its two 240-px sub-columns: Week 2, the second group, starts at 2 ×
            // 240 = 480 and is 480 wide.
            Assert.Equal((480, 0, 480, 80), (Ui.Frame(week2).LeftMargin, Ui.Frame(week2).TopMargin, Ui.Frame(week2).Width, Ui.Frame(week2).Height));
            var subHeaders = Ui.All(Part(r, 2)).OfType<TextView>().Where(t => Ui.Frame(t).TopMargin == 80).ToList();
            // Six sub-headers on the second line, one for each sub-column of the three groups.
            Assert.Equal(new[] { 0, 240, 480, 720, 960, 1200 }, subHeaders.Select(t => Ui.Frame(t).LeftMargin));
            // Values with the same ID fill that group's sub-columns in order: A's "1" and "2" at 0
            // and 240, C's "5" and "6" at 960 and 1200.
            Assert.Equal(new[] { "1", "2", "5", "6" }, Ui.Texts(Part(r, 3)));
            Assert.All(new[] { "1", "2", "5", "6" }, v => Assert.Equal(Color.White, Ui.Text(Part(r, 3), v).BackgroundColor));
            var week2Cells = Ui.All(Part(r, 3)).Where(v => v.GetType() == typeof(View)).ToList();
            Assert.Equal(new[] { 480, 720 }, week2Cells.Select(v => Ui.Frame(v).LeftMargin));
            // Shading follows groups, not single columns: Week 2 is grey, so both its empty cells
            // are grey, while the values in groups 1 and 3 are white.
            Assert.All(week2Cells, v => Assert.Equal(Grey, v.BackgroundColor));
            Assert.Equal(1200, Ui.Frame(Ui.Text(Part(r, 3), "6")).LeftMargin);

            // Rows are replaced first and headers after, and the body follows the new ungrouped
            // header, where C is the third 240-px column.
            grid.ItemsSource = new List<TreeGridRow> { Row("West", ("A", "3"), ("C", "4")) };
            grid.Header = new List<TreeGridHeader> { new TreeGridHeader { ID = "A", Header = "Sales" }, new TreeGridHeader { ID = "B", Header = "Hours" }, new TreeGridHeader { ID = "C", Header = "Staff" } };
            Assert.Equal(480, Ui.Frame(Ui.Text(Part(r, 3), "4")).LeftMargin);
        }

        [Fact]
        public void HeadersWithoutSubHeaders_TakeOneColumnInAGroupedGrid()
        {
            var (_, r) = Grid(new List<TreeGridHeader>
                {
                    new TreeGridHeader { ID = "T", Header = "Total" },
                    new TreeGridHeader { ID = "A", Header = "Week 1", GroupedHeader = new List<string> { "Plan", "Actual" } },
                    new TreeGridHeader { ID = "B", Header = "Week 2", GroupedHeader = new List<string> { "Plan", "Actual" } },
                },
                Row("North", ("B", "1"), ("B", "2")));

            // Total has no sub-headers and keeps one 240-px column, so Week 1 starts at 240 and
            // spans 480.
            Assert.Equal((240, 480), (Ui.Frame(Ui.Text(Part(r, 2), "Week 1")).LeftMargin, Ui.Frame(Ui.Text(Part(r, 2), "Week 1")).Width));
            var subHeaders = Ui.All(Part(r, 2)).OfType<TextView>().Where(t => Ui.Frame(t).TopMargin == 80).ToList();
            // Total gets no second-line entry; the four sub-columns of Week 1 and Week 2 start at
            // 240.
            Assert.Equal(new[] { 240, 480, 720, 960 }, subHeaders.Select(t => Ui.Frame(t).LeftMargin));
            // B's two values take Week 2's sub-columns at 720 and 960.
            Assert.Equal(new[] { 720, 960 }, new[] { "1", "2" }.Select(v => Ui.Frame(Ui.Text(Part(r, 3), v)).LeftMargin));
        }
    }
}
