/*
 * Renders GridView tables through the Android renderer onto a Canvas that records its draw
 * operations, then checks those operations, their paints and paths, and the size requests written
 * back to the Forms control. Each test builds rows of GridCell, creates the renderer, draws once
 * and reads canvas.Operations in draw order. The tests pin column widths that follow the widest
 * cell, the text colour a background gets, and a row longer than the first.
 */
using Android.Graphics;
using ElvoRa.Droid;
using ElvoRa.Droid.Renderers;
using SyviVan.Grids;
using GridView = SyviVan.Grids.GridView;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Droid.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another, so these run apart from the other
    /// "App" classes that also use MainActivity.Instance.
    /// </summary>
    [Collection("App")]
    public class StoreVisitGridTests
    {
        /// <summary>
        /// Density 2 makes one dip two pixels, which the pixel numbers asserted below rely on.
        /// </summary>
        public StoreVisitGridTests(AppFixture app) => MainActivity.Instance.Resources.DisplayMetrics.Density = 2;

        /// <summary>
        /// Reads a path's recorded Commands as (verb, x, y) tuples, in the order they were added.
        /// </summary>
        private static List<(string, float, float)> Points(object path) => ((Android.Graphics.Path)path).Commands;

        [Fact]
        public void Grid_DrawsEachCell_ColumnsAsWideAsTheirWidestCell_AndResizesTheControlToTheTable()
        {
            var header = "#939596";
            var grid = new GridView
            {
                Data = new List<List<GridCell>>
                {
                    new List<GridCell>
                    {
                        new GridCell { Value = "Store", Bold = true, BackgroundColor = header },
                        new GridCell { Value = "Sales", Bold = true, BackgroundColor = header, Align = Align.Right },
                    },
                    new List<GridCell>
                    {
                        new GridCell { Value = "Northwest" },
                        new GridCell { Value = "12,500.5", BackgroundColor = "#FFEEDD", Align = Align.Center },
                    },
                }
            };
            var renderer = (GridViewRenderer)Platform.CreateRendererWithContext(grid, MainActivity.Instance);

            var canvas = new Canvas();
            renderer.Draw(canvas);

            // Text 14 dip = 28 px, 14 px a character, plus 10 dip padding each side: 9 chars -> 166, 8 -> 152.
            var ops = canvas.Operations;
            // Each cell draws a fill path only when it has a background colour, then its border
            // path, then its text; Northwest has no colour, so it adds two operations (6 and 7)
            // instead of three.
            Assert.Equal(new[] { "DrawPath", "DrawPath", "DrawTextOnPath", "DrawPath", "DrawPath", "DrawTextOnPath",
                "DrawPath", "DrawTextOnPath", "DrawPath", "DrawPath", "DrawTextOnPath" }, ops.Select(o => o.Name));
            var texts = ops.Where(o => o.Name == "DrawTextOnPath").ToList();
            Assert.Equal(new[] { "Store", "Sales", "Northwest", "12,500.5" }, texts.Select(o => (string)o.Args[0]));
            Assert.Equal(new[] { true, true, false, false }, texts.Select(o => o.Paint.FakeBoldText));
            Assert.Equal(new[] { Android.Graphics.Color.White, Android.Graphics.Color.White, Android.Graphics.Color.Black, Android.Graphics.Color.Black },
                texts.Select(o => o.Paint.Color));
            Assert.Equal(new[] { Paint.Align.Left, Paint.Align.Right, Paint.Align.Left, Paint.Align.Center }, texts.Select(o => o.Paint.TextAlign));
            // The centred text runs from 166 + 20 (10 dip padding) = 186 to 318 − 20 = 298, on a
            // baseline 28 px (the text size) below the row top of 40.
            Assert.Equal(new[] { ("M", 186f, 68f), ("L", 298f, 68f) }, Points(texts[3].Args[1]));

            Assert.Equal(new[] { Android.Graphics.Color.ParseColor(header), Android.Graphics.Color.ParseColor("#FFEEDD") },
                new[] { ops[0], ops[8] }.Select(o => o.Paint.Color));
            Assert.Equal(Paint.Style.Fill, ops[8].Paint.CurrentStyle);
            var border = ops[9];
            Assert.Equal((Paint.Style.Stroke, Android.Graphics.Color.ParseColor("#F3F3F3")), (border.Paint.CurrentStyle, border.Paint.Color));
            // Border of the second row's second cell: x from 166 to 166 + 152 = 318, y from 40 to
            // 80, so a row is 40 px tall here.
            Assert.Equal(new[] { ("M", 166f, 40f), ("L", 318f, 40f), ("L", 318f, 80f), ("L", 166f, 80f), ("Z", 0f, 0f) }, Points(border.Args[0]));

            // 166 + 152 = 318 px across both columns, divided by density 2, gives 159 dips.
            Assert.Equal(159, grid.WidthRequest);
            Assert.Equal(60, grid.HeightRequest);
        }

        [Fact]
        public void Grid_ColouredCellAfterAHeaderCell_DrawsTheDefaultTextColour()
        {
            // Neither cell is bold, so the white text follows the first cell's background colour
            // alone, and the next coloured cell goes back to black.
            var grid = new GridView { Data = new List<List<GridCell>> { new List<GridCell>
                { new GridCell { Value = "Store", BackgroundColor = "#939596" }, new GridCell { Value = "Note", BackgroundColor = "#FFEEDD" } } } };
            var canvas = new Canvas();
            Platform.CreateRendererWithContext(grid, MainActivity.Instance).View.Draw(canvas);

            Assert.Equal(new[] { Android.Graphics.Color.White, Android.Graphics.Color.Black },
                canvas.Operations.Where(o => o.Name == "DrawTextOnPath").Select(o => o.Paint.Color));
        }

        [Fact]
        public void Grid_RowLongerThanTheFirst_EndsTheDrawingThere_AndLeavesTheSize()
        {
            var grid = new GridView
            {
                Data = new List<List<GridCell>>
                {
                    new List<GridCell> { new GridCell { Value = "A" } },
                    new List<GridCell> { new GridCell { Value = "B" }, new GridCell { Value = "C" } },
                }
            };
            var canvas = new Canvas();
            Platform.CreateRendererWithContext(grid, MainActivity.Instance).View.Draw(canvas);

            // "C" lies past the first row's single column and is not drawn, and the width request
            // keeps the Forms default of -1.
            Assert.Equal(new[] { "A", "B" }, canvas.Operations.Where(o => o.Name == "DrawTextOnPath").Select(o => (string)o.Args[0]));
            Assert.Equal(-1, grid.WidthRequest);
        }
    }
}
