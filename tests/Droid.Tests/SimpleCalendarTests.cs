/*
 * Tests the SimpleCalendar renderer on five fiscal weeks and two items. A Date inside a week that
 * has at least three weeks after it shows four weeks starting from that week. Each week has a
 * header and a row of day names, and every item gets a row with its dates filled. A tap in the
 * name column calls ItemClickedCallback. Any other Date draws only the background. Culture decides
 * day names and date text, so the main test pins it and then restores it.
 */
using System.Globalization;
using Android.Graphics;
using Android.Views;
using DORLALIA.Services.Foundation.Base.Fiscal;
using ElvoRa.Controls;
using ElvoRa.Droid.Renderers;
using Xunit;

namespace Droid.Tests
{
    [Collection("App")]
    public class SimpleCalendarTests
    {
        private static readonly DateTime Start = new DateTime(2023, 1, 1); // a Sunday

        // Five fiscal weeks, 1 to 5, from Sunday 1 January 2023; 1080 px wide: cells 29 px, name column 206 px.
        private static (SimpleCalendarView view, SimpleCalendar renderer) Calendar(DateTime date, List<SimpleCalendarItem> clicked)
        {
            // Anna's dates are 8 January, the first day of week 2, and 20 January, day 13 of the
            // four shown weeks; Ben has no dates.
            var view = new SimpleCalendarView
            {
                FiscalWeeks = Enumerable.Range(0, 5).Select(i => new FiscalWeek(2023, 1, 1, (byte)(i + 1), Start.AddDays(7 * i), Start.AddDays(7 * i + 6))).ToList(),
                Items = new[]
                {
                    new SimpleCalendarItem { Name = "Anna", Dates = new[] { new DateTime(2023, 1, 8), new DateTime(2023, 1, 20) } },
                    new SimpleCalendarItem { Name = "Ben" },
                },
                Date = date,
                ItemClickedCallback = clicked.Add,
            };
            var renderer = Ui.Render<SimpleCalendar>(view);
            Ui.Size(renderer, 1080, 600);
            return (view, renderer);
        }

        [Fact]
        public void Draw_ShowsFourWeeksFromDatesWeekAndOneRowPerItem_AndATapOnANameCallsBack()
        {
            var culture = CultureInfo.CurrentCulture;
            // CurrentCulture is process-wide, so it is set to invariant for stable text and
            // restored in finally even if an assertion fails.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var clicked = new List<SimpleCalendarItem>();
                var (view, r) = Calendar(new DateTime(2023, 1, 10), clicked);

                var ops = Ui.Draw(r);
                var texts = ops.Where(o => o.Name == "DrawText").Select(o => (string)o.Args[0]).ToList();
                // 10 January lies in week 2, so weeks 2 to 5 are drawn; the first six texts are
                // the week titles and the two start dates shown.
                Assert.Equal(new[] { "Week 2", "Week 3", "Week 4", "Week 5", "Sun, 01 8, 2023", "Sun, 01 15, 2023" }, texts.Take(6));
                // Day names follow after two more texts, repeated for each of the 4 weeks, 28 in
                // all.
                Assert.Equal(Enumerable.Repeat(new[] { "Su", "Mo", "Tu", "We", "Th", "Fr", "Sa" }, 4).SelectMany(d => d), texts.Skip(8).Take(28));
                var anna = ops.Single(o => o.Name == "DrawText" && (string)o.Args[0] == "Anna");
                Assert.Equal((45f, 25f + 29 * 4), ((float)anna.Args[1], (float)anna.Args[2]));
                Assert.Contains(ops, o => o.Name == "DrawText" && (string)o.Args[0] == "Ben");
                var filled = ops.Where(o => o.Name == "DrawRect" && o.Paint.Color == new Color(16, 14, 158)).Select(o => (Rect)o.Args[0]).ToList();
                // Anna's row spans 112 to 141. 8 January is the first cell at x 231, and 20
                // January is 12 cells later at 231 + 12 * 29 = 579; each fill is 28 px wide.
                Assert.Equal(new[] { (231, 112, 259, 141), (579, 112, 607, 141) }, filled.Select(c => (c.Left, c.Top, c.Right, c.Bottom)));
                // The 2 * 28 term matches the two item rows of 28 day cells each.
                Assert.Equal(4 + 4 + 28 + 2 * 28, ops.Count(o => o.Name == "DrawRect" && o.Paint.CurrentStyle == Paint.Style.Stroke));

                // y = 112 + 29 + 5 lies in Ben's row, and x = 30 is in the name column, so only
                // this touch calls back.
                Ui.Touch(r, MotionEventActions.Down, 30, 112 + 29 + 5);
                Ui.Touch(r, MotionEventActions.Down, 300, 112 + 5); // a day cell, not a name
                Assert.Equal(new[] { "Ben" }, clicked.Select(i => i.Name));

                // Setting Date redraws from the week containing it, so week 1 becomes the first
                // week shown.
                view.Date = new DateTime(2023, 1, 2);
                Assert.Contains(Ui.Draw(r), o => o.Name == "DrawText" && (string)o.Args[0] == "Week 1");

                CultureInfo.CurrentCulture = new CultureInfo("ja-JP"); // one-letter day names
                Assert.Contains(Ui.Draw(r), o => o.Name == "DrawText" && (string)o.Args[0] == "月");
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Theory]
        [InlineData(2023, 1, 22)] // week 4: fewer than three weeks follow
        [InlineData(2023, 3, 1)]  // in no week
        [InlineData(1, 1, 1)]     // unset
        public void Draw_WithoutFourWeeksFromDate_ShowsOnlyTheBackground(int year, int month, int day)
        {
            // Each of these dates leaves only the background colour; no text or cells are drawn.
            var (_, r) = Calendar(new DateTime(year, month, day), new List<SimpleCalendarItem>());

            Assert.Equal(new[] { "DrawColor" }, Ui.Draw(r).Select(o => o.Name).Distinct());
        }
    }
}
