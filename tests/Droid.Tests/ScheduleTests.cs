/*
 * Tests ScheduleControlRenderer end to end. The Schedule helper builds a control with fixed region
 * bounds and renders it. It lets each test fill the IScheduleView grids, then lays the control out
 * at 400 x 300 dips on 800 x 600 px, two pixels per dip. Assertions cover native child views and
 * drawn text. Touches in pixels arrive at the control as actions in dip coordinates inside the
 * scrolled content. Header buttons and icons raise named actions, and TotalsMode decides the
 * expand button text and whether right totals follow a pan.
 */
using Android.Views;
using Android.Widget;
using DORLALIA.Services.Foundation.EmployeeManagement;
using ElvoRa.Components.Scheduling.Classes;
using ElvoRa.Components.Scheduling.Controls;
using ElvoRa.Components.Scheduling.Interfaces;
using ElvoRa.Droid;
using ElvoRa.Droid.Renderers;
using Xunit;
using Color = System.Drawing.Color;
using Rect = ElvoRa.Components.Scheduling.Classes.Rect;
using View = Android.Views.View;

namespace Droid.Tests
{
    [Collection("App")]
    public class ScheduleTests
    {
        private static Rect R(double left, double top, double width, double height) => new Rect { Left = left, Top = top, Width = width, Height = height };

        /// <summary>
        /// Packs margins and size into one tuple, so a whole placement is checked by a single
        /// assertion.
        /// </summary>
        private static (int, int, int, int) Frame(View v) => (Ui.Frame(v).LeftMargin, Ui.Frame(v).TopMargin, Ui.Frame(v).Width, Ui.Frame(v).Height);

        /// <summary>
        /// A box at (10, 20) dips, 30 high; the width varies only in the abbreviation test.
        /// </summary>
        private static Box Shift(double width = 100) => new Box
        {
            Bounds = R(10, 20, width, 30), Text = "Morning", Abbreviation = "M",
            BackgroundColor = Color.Blue, TextColor = Color.White, Alignment = Xamarin.Forms.TextAlignment.Start,
        };

        // A 400 x 300 dip schedule (800 x 600 px): header band 40 dips, employee column 100, body window
        // 300 x 200 at (100, 40) over a 600 x 400 body, totals below; the left totals header is hidden.
        private static (ScheduleControl control, ScheduleControlRenderer renderer, List<string> actions) Schedule(
            TotalsMode mode, Action<IScheduleView> fill)
        {
            // The order matters: render first, so renderer.View exists for fill, and only then lay
            // out and size, so the filled items are placed.
            var control = new ScheduleControl
            {
                LeftHeaderBounds = R(0, 0, 100, 40), BodyHeaderScrollBounds = R(100, 0, 300, 40), BodyHeaderBounds = R(0, 0, 600, 40),
                LeftScrollBounds = R(0, 40, 100, 200), LeftBounds = R(0, 0, 100, 400),
                BodyScrollBounds = R(100, 40, 300, 200), BodyBounds = R(0, 0, 600, 400),
                LeftTotalHeaderBounds = R(0, 240, 0, 30), RightTotalHeaderBounds = R(100, 240, 300, 30),
                LeftTotalBounds = R(0, 270, 100, 30), RightTotalScrollBounds = R(100, 270, 300, 30), RightTotalBounds = R(0, 0, 600, 30),
                OrderField = new EmployeeField { Caption = "Name" }, TotalsMode = mode, ContractBalanceVisible = true,
                NonSellingButtonCaption = "NS", NonSellButtonColor = Color.Red,
            };
            var actions = new List<string>();
            // Actions are flattened to the action name followed by its arguments, separated by
            // spaces, for example "Down 25 15".
            control.ActionRequested += (s, e) => actions.Add(string.Join(" ", new object[] { e.Action }.Concat(e.Args)));
            var renderer = Ui.Render<ScheduleControlRenderer>(control);
            fill(renderer.View);
            control.Layout(new Xamarin.Forms.Rectangle(0, 0, 400, 300));
            Ui.Size(renderer, 800, 600);
            return (control, renderer, actions);
        }

        private static GridView Grid(ScheduleControlRenderer r, Func<IScheduleView, IGridView> grid) => (GridView)grid(r.View);

        [Fact]
        public void Draw_PlacesBoxesLinesAndTiles_AndTapsAndHeaderButtonsReachTheControl()
        {
            var (_, r, actions) = Schedule(TotalsMode.TIK, v =>
            {
                v.Body.Items = new List<IGridViewItem>
                {
                    Shift(),
                    new Line { X1 = 0, Y1 = 50, X2 = 600, Y2 = 50, Color = Color.Gray },
                    new Line { X1 = 300, Y1 = 0, X2 = 300, Y2 = 400, Color = Color.Gray },
                    new Line { X1 = 0, Y1 = 0, X2 = 10, Y2 = 10, IsDiagonal = true, Color = Color.Gray },
                    new TileBox { Bounds = R(200, 0, 60, 20), Color = TileColor.Light, Text = "Mon" },
                    new TileBox { Bounds = R(260, 0, 60, 20), Color = TileColor.Dark, Text = "Tue" },
                };
                v.LeftHeader.EmployeeSortButtonBounds = R(10, 5, 80, 30);
            });
            var body = Grid(r, v => v.Body);

            var shift = Ui.Text(body, "Morning");
            // The box bounds (10, 20, 100, 30) in dips double to (20, 40, 200, 60) px.
            Assert.Equal((20, 40, 200, 60), Frame(shift));
            Assert.Equal((new Android.Graphics.Color(0, 0, 255), Android.Graphics.Color.White), (shift.BackgroundColor.Value, shift.CurrentTextColor));
            Assert.Equal(GravityFlags.Start | GravityFlags.CenterVertical, shift.Gravity);
            var lines = Ui.All(body).Where(v => v.GetType() == typeof(View)).ToList();
            // Lines are 2 px thick. The diagonal from (0, 0) to (10, 10) dips is about 14.14 dips
            // (28 px) long, centred at (10, 10) px. That gives a left of 10 - 14 = -4 and a top of
            // 10 - 1 = 9, rotated 45 degrees.
            Assert.Equal(new[] { (0, 100, 1200, 2), (600, 0, 2, 800), (-4, 9, 28, 2) }, lines.Select(Frame));
            Assert.Equal(new[] { 0f, 0f, 45f }, lines.Select(l => l.Rotation));
            // A Light tile gets black text and a Dark tile white text, each on its own background
            // resource.
            Assert.Equal((2131165455, Android.Graphics.Color.Black), (Ui.Text(body, "Mon").BackgroundResource, Ui.Text(body, "Mon").CurrentTextColor));
            Assert.Equal((2131165778, Android.Graphics.Color.White), (Ui.Text(body, "Tue").BackgroundResource, Ui.Text(body, "Tue").CurrentTextColor));
            var drawn = Ui.Draw(r).Single(o => o.Name == "DrawText" && (string)o.Args[0] == "Morning");
            Assert.Equal((220f, 120f), (drawn.DX, drawn.DY)); // body window at (200, 80) px, box at (20, 40)

            // This tap is 50 px right of and 30 px below the body window origin (200, 80) px,
            // which is (25, 15) dips into the unscrolled content.
            Ui.Tap(r, 200 + 50, 80 + 30);
            // (50, 30) px is (25, 15) dips, inside the sort button bounds (10, 5, 80, 30), so the
            // tap raises EmployeeSortButtonClicked instead of Down and Up.
            Ui.Tap(r, 50, 30); // the sort button in the left header
            // The left header shows the OrderField caption as its text.
            Assert.Equal("Name", Ui.Text(Grid(r, v => v.LeftHeader), "Name").Text);
            Assert.Equal(new[] { "Down 25 15", "Up 25 15", "EmployeeSortButtonClicked" }, actions);
        }

        [Fact]
        public void Touches_DragDoubleTapAndEmployeeTap_ReachTheControlInContentDips()
        {
            var (_, r, actions) = Schedule(TotalsMode.TIK, v => { });
            var view = (ScheduleView)r.Control;

            // (220, 100) px minus the body window origin (200, 80) is (20, 20) px, which is (10,
            // 10) dips; moving to 260 gives 30 dips.
            Ui.Touch(r, MotionEventActions.Down, 220, 100);
            Ui.Touch(r, MotionEventActions.Move, 260, 100);
            Ui.Touch(r, MotionEventActions.Up, 260, 100);
            // The quick second tap appears as Down and DoubleTapped, with no Up after it.
            Ui.Tap(r, 260, 100); // within 200 ms of the last Up
            view.ScrollTo(0, 50);
            // (20, 90) px is (10, 45) dips; subtracting the left window top of 40 and adding the
            // 50-dip scroll gives (10, 55).
            Ui.Touch(r, MotionEventActions.Down, 20, 80 + 10); // the employee column follows the body's scroll

            Assert.Equal(new[] { "Down 10 10", "Moved 30 10", "Up 30 10", "Down 30 10", "DoubleTapped 30 10", "Scrolled", "EmployeeTapped 10 55" }, actions);
            Assert.Equal((0, 50), (view.ScrollOffsetX, view.ScrollOffsetY));
            // Child 2, the employee column, scrolls by 50 dips, which is 100 px.
            Assert.Equal(100, ((ViewGroup)view.GetChildAt(2)).ScrollY);

            view.ScrollTo(40, 50);
            Ui.Touch(r, MotionEventActions.Down, 20, 80 + 10); // the employee column never scrolls sideways
            Assert.Equal("EmployeeTapped 10 55", actions.Last());
        }

        [Theory]
        [InlineData(TotalsMode.Shipping, ">", 40)]
        [InlineData(TotalsMode.SFT, "˅", 40)]
        [InlineData(TotalsMode.Month, "", 0)]
        public void TotalsMode_SetsTheExpandButton_AndWhetherRightTotalsFollowATwoFingerPan(TotalsMode mode, string text, int rightTotalsScrollX)
        {
            var (_, r, actions) = Schedule(mode, v => v.RightTotalHeader.ExpandCollapseButtonBounds = R(0, 0, 30, 30));
            var view = (ScheduleView)r.Control;

            // Both pointers move by (-40, -50) px, which is (-20, -25) dips. The content offset
            // becomes (20, 25) dips, or (40, 50) px on the header and employee column.
            r.DispatchTouchEvent(MotionEvent.Obtain(MotionEventActions.Pointer2Down, (300, 200), (400, 200)));
            r.DispatchTouchEvent(MotionEvent.Obtain(MotionEventActions.Move, (260, 150), (360, 150)));

            Assert.Equal((20, 25), (view.ScrollOffsetX, view.ScrollOffsetY));
            Assert.Equal((40, 50), (view.GetChildAt(1).ScrollX, view.GetChildAt(2).ScrollY)); // body header and employee column
            // Child 7, the right totals, follows the horizontal pan only in Shipping and SFT;
            // Month leaves it at 0 and shows an empty button.
            Assert.Equal(rightTotalsScrollX, view.GetChildAt(7).ScrollX);
            var button = Ui.All(Grid(r, v => v.RightTotalHeader)).OfType<Button>().Single();
            Assert.Equal(text, button.Text);
            button.PerformClick();
            // The pan raises a single Scrolled, whichever totals mode is set.
            Assert.Equal(new[] { "Scrolled", "ExpandCollapseButtonClicked" }, actions);
        }

        [Fact]
        public void IconsAndHeaderButtons_ReachTheControl_AndHiddenGridsAreNotShown()
        {
            var exception = new ExceptionButton { Bounds = R(0, 0, 10, 10) };
            var (_, r, actions) = Schedule(TotalsMode.TIK, v =>
            {
                v.Body.Items = new List<IGridViewItem> { exception };
                v.RightTotal.Items = new List<IGridViewItem> { new PlusButton { Bounds = R(0, 0, 10, 10) }, new MinusButton { Bounds = R(20, 0, 10, 10), Index = 3 } };
                v.LeftTotalHeader.Items = new List<IGridViewItem> { Shift() };
                v.BodyHeader.ContractBalanceButtonBounds = R(0, 0, 20, 20);
                v.BodyHeader.NonSellButtonBounds = R(30, 0, 40, 20);
            });

            var icons = Ui.All(r).OfType<ImageView>().ToList();
            // Icons appear in item order: exception, plus, minus, each with its own drawable.
            Assert.Equal(new[] { Resource.Drawable.exclamation_circle, Resource.Drawable.contract_plus, Resource.Drawable.minus }, icons.Select(i => i.ImageResource));
            icons.ForEach(i => i.PerformClick());
            var header = Grid(r, v => v.BodyHeader);
            Ui.Text(header, "-").PerformClick();
            Ui.Text(header, "NS").PerformClick();
            Assert.Equal(new Android.Graphics.Color(255, 0, 0), Ui.Text(header, "NS").CurrentTextColor);
            // ShowException carries the button's string form, the minus button's Index gives
            // "HideRow 3", and the contract balance button has the text "-".
            Assert.Equal(new[] { "ShowException " + exception, "ShowAllTotals", "HideRow 3", "ContractBalanceButtonClicked", "NonSellButtonClicked" }, actions);
            // The left totals header has zero width in the shared bounds, so its grid is Invisible
            // and its box is never drawn.
            Assert.Equal(ViewStates.Invisible, Grid(r, v => v.LeftTotalHeader).Visibility);
            Assert.DoesNotContain(Ui.Draw(r), o => o.Name == "DrawText" && (string)o.Args[0] == "Morning");
        }

        [Fact]
        public void BoxChanges_SelectRecolourMoveAndDeleteTheDrawnBox()
        {
            var shift = Shift();
            var (_, r, _) = Schedule(TotalsMode.TIK, v => v.Body.Items = new List<IGridViewItem> { shift, Shift() });
            var body = Grid(r, v => v.Body);
            var view = r.View;

            view.SelectShift(new List<Box> { shift });
            // Selecting halves the alpha to 128 and moves the box to child index 1 of 2, in front
            // of the other box.
            Assert.Equal(128, body.GetItem(shift).BackgroundColor.Value.A);
            Assert.Same(body.GetItem(shift), body.GetChildAt(1)); // brought in front of the other box
            view.DeselectShift(new List<Box> { shift });
            Assert.Equal(255, body.GetItem(shift).BackgroundColor.Value.A);
            view.SetBoxTransparency(shift, 0.25f);
            // A transparency of 0.25 gives 0.25 * 255 = 63.75, which becomes an alpha of 64.
            Assert.Equal(64, body.GetItem(shift).BackgroundColor.Value.A);
            shift.Bounds = R(50, 60, 70, 30);
            view.UpdateBox(shift);
            // UpdateBox reads the new Bounds again: (50, 60, 70, 30) dips becomes (100, 120, 140,
            // 60) px.
            Assert.Equal((100, 120, 140, 60), Frame(body.GetItem(shift)));
            view.DeleteBox(shift);
            Assert.Null(body.GetItem(shift));
            // DeleteBox removes only this box's view, so the second Shift remains as the only
            // child.
            Assert.Equal(1, body.ChildCount);
        }

        [Theory]
        [InlineData(60, "Morning")] // 7 letters of 24 px fit in 120 px
        [InlineData(40, "M")]
        public void Box_ShowsItsAbbreviationOnlyWhenTheTextDoesNotFit(double width, string shown)
        {
            var (_, r, _) = Schedule(TotalsMode.TIK, v => v.Body.Items = new List<IGridViewItem> { Shift(width) });

            // At 40 dips (80 px), "Morning" no longer fits, so the box shows its Abbreviation
            // instead.
            Assert.Equal(shown, ((TextView)Grid(r, v => v.Body).GetChildAt(0)).Text);
        }
    }
}
