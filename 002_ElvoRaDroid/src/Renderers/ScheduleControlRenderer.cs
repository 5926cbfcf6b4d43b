/*
 * Shows a schedule as a frozen-pane grid. A body scrolls in both directions, a header row scrolls
 * only sideways, a left column scrolls only vertically, and total panels sit around them. The
 * renderer builds one ScheduleView and registers itself on the shared control so that the control
 * can reach that view. ScrollLayout takes every touch on the body. It turns single-finger touches
 * into touch and double-tap events and two-finger drags into scrolling. ScheduleView then syncs
 * the header and left scroll positions to the body. It also converts touch points into dips in
 * content coordinates before passing them to the control. All pixel and dip conversions go through
 * the static Extensions.Density, which the ScheduleView constructor sets.
 */
using ElvoRa.Components.Scheduling.Controls;

using ScheduleControlXam = ElvoRa.Components.Scheduling.Controls.ScheduleControl;
using Scheduling = ElvoRa.Components.Scheduling;

using Android.Content;
using ElvoRa.Components.Scheduling;
using ElvoRa.Components.Scheduling.Interfaces;
using Android.Widget;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using ElvoRa.Components.Scheduling.Classes;
using Android.Graphics;
using System.Linq;
using System;
using System.Collections.Generic;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ScheduleControlXam), typeof(ElvoRa.Droid.Renderers.ScheduleControlRenderer))]
namespace ElvoRa.Droid.Renderers
{

    /// <summary>
    /// Also implements the shared renderer interface, so the control reaches the native view
    /// through View.
    /// </summary>
    public class ScheduleControlRenderer : ViewRenderer<ScheduleControlXam, ScheduleView>, IScheduleRenderer
    {
        private ScheduleView view;

        public IScheduleView View
        {
            get { return view; }
        }

        public ScheduleControlRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<ScheduleControlXam> e)
        {
            base.OnElementChanged(e);

            // The native view is created only once, for the first element. A later element reuses
            // the ScheduleView that was built for the first one.
            if (Control == null)
            {
                // The view keeps the element it was built with, so every touch and scroll is
                // reported to that control.
                view = new ScheduleView(Context, e.NewElement);

                view.LayoutParameters = new RelativeLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent);
                SetNativeControl(view);
            }

            if (e.OldElement != null)
            {
                // Unsubscribe from event handlers and cleanup any resources
                e.OldElement.ScheduleRenderer = null;
            }

            // The new element is linked to this renderer after the old one is unlinked, so at most
            // the current element points back here.
            if (e.NewElement != null)
            {
                // Configure the control and subscribe to event handlers                
                e.NewElement.ScheduleRenderer = this;
            }

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Lays out the eight grid panels as one RelativeLayout. Each panel's position comes from the
    /// control's bounds through SetFrames.
    /// </summary>
    public class ScheduleView : RelativeLayout, IScheduleView
    {
        private ScheduleControlXam scheduleControl;

        private GridView leftHeader;

        /// <summary>
        /// The header row's scroller. Touches on it are consumed, so it moves only when the body
        /// scrolls.
        /// </summary>
        private HorizontalScrollView BodyHeaderScroll;
        private GridView bodyHeader;

        /// <summary>
        /// The left column's scroller. Its touch handler consumes every touch, so it moves only
        /// when the body scrolls.
        /// </summary>
        private ScrollView LeftScroll;
        private GridView left;

        /// <summary>
        /// The two-way body scroller. Its grid is created inside it, and the body field is fetched
        /// from it.
        /// </summary>
        private ScrollLayout BodyScroll;
        private GridView body;

        private GridView leftTotalHeader;

        private GridView rightTotalHeader;

        private GridView leftTotal;

        private HorizontalScrollView RightTotalScroll;
        private GridView rightTotal;

        public IGridView LeftHeader { get { return leftHeader; } }

        public IGridView BodyHeader { get { return bodyHeader; } }

        public IGridView Left { get { return left; } }

        public IGridView Body { get { return body; } }

        public IGridView LeftTotalHeader { get { return leftTotalHeader; } }

        public IGridView RightTotalHeader { get { return rightTotalHeader; } }

        public IGridView LeftTotal { get { return leftTotal; } }

        public IGridView RightTotal { get { return rightTotal; } }

        /// <summary>
        /// The scroll and size properties report in dips. They convert the body's pixel values with
        /// the shared density.
        /// </summary>
        public int ScrollOffsetX { get { return Extensions.PxToDip(BodyScroll.ScrollX); } }

        public int ScrollOffsetY { get { return Extensions.PxToDip(BodyScroll.ScrollY); } }

        public int ScrollViewWidth { get { return Extensions.PxToDip(BodyScroll.Width); } }

        public int ScrollViewHeight { get { return Extensions.PxToDip(BodyScroll.Height); } }

        /// <summary>
        /// Both fields are set on each Down to the press position, in content dips.
        /// </summary>
        int startX = -1;
        int startY = -1;

        public ScheduleView(Context context, ScheduleControlXam scheduleControl) : base(context)
        {
            // Set before anything else, because every later dip and pixel conversion in this file
            // reads this shared value.
            Extensions.Density = context.Resources.DisplayMetrics.Density;
            this.scheduleControl = scheduleControl;
            leftHeader = new GridView(context, scheduleControl);
            AddView(leftHeader);

            // Body Header
            bodyHeader = new GridView(context, scheduleControl);
            BodyHeaderScroll = new HorizontalScrollView(context);
            BodyHeaderScroll.AddView(bodyHeader);
            AddView(BodyHeaderScroll);
            // Marking the touch handled stops the scroll view's own scrolling.
            BodyHeaderScroll.Touch += (s, e) => { e.Handled = true; };

            // Left
            left = new GridView(context, scheduleControl);
            LeftScroll = new ScrollView(context);
            LeftScroll.AddView(left);
            AddView(LeftScroll);
            // All touches on the left column go to EmployeeTapped, which also stops the column
            // from scrolling by itself.
            LeftScroll.Touch += EmployeeTapped;

            // Body
            BodyScroll = new ScrollLayout(Context, scheduleControl);
            AddView(BodyScroll);
            BodyScroll.Touched += Touched;
            BodyScroll.DoubleTapped += DoubleTapped;
            BodyScroll.Scrolled += BodyScroll_Scrolled;
            // The body grid belongs to the scroll layout. Here it is only referenced, so box
            // operations act on the grid inside the scroller.
            body = BodyScroll.GetBody();

            leftTotalHeader = new GridView(context, scheduleControl);
            this.AddView(leftTotalHeader);

            rightTotalHeader = new GridView(context, scheduleControl);
            this.AddView(rightTotalHeader);

            leftTotal = new GridView(context, scheduleControl);
            this.AddView(leftTotal);

            RightTotalScroll = new HorizontalScrollView(context);
            rightTotal = new GridView(context, scheduleControl);
            RightTotalScroll.AddView(rightTotal);
            AddView(RightTotalScroll);

            RightTotalScroll.Touch += (s, e) => { e.Handled = true; };
        }

        /// <summary>
        /// Keeps the frozen panes in step with the body. The left column follows vertically, and
        /// the header row follows horizontally. The offsets arrive in pixels.
        /// </summary>
        private void BodyScroll_Scrolled(object sender, ScrollEventArgs e)
        {
            LeftScroll.ScrollTo(0, e.OffsetY);
            BodyHeaderScroll.ScrollTo(e.OffsetX, 0);
            // The right totals follow the horizontal scroll only when the totals mode is not
            // Month.
            if (scheduleControl.TotalsMode != TotalsMode.Month)
            {
                RightTotalScroll.ScrollTo(e.OffsetX, 0);
            }
            // The control is notified only after all the panes have moved.
            scheduleControl.Scrolled();
        }

        /// <summary>
        /// Restores each shown box to its fully opaque background. Boxes with no view in the body
        /// are skipped.
        /// </summary>
        public void DeselectShift(List<Box> boxes)
        {
            foreach (var box in boxes)
            {
                var boxView = body.GetItem(box);
                if (boxView != null)
                {
                    boxView.SetBackgroundColor(ConvertColor(box.BackgroundColor));                    
                }
            }
        }

        public void SelectShift(List<Box> boxes)
        {
            foreach (var box in boxes)
            {
                SelectBox(box);
            }
        }

        /// <summary>
        /// A selected box is drawn at alpha 128 and raised above the boxes that overlap it.
        /// </summary>
        public void SelectBox(Box box)
        {
            var boxView = body.GetItem(box);
            if (boxView != null)
            {
                boxView.SetBackgroundColor(ConvertColor(box.BackgroundColor, true));
                boxView.BringToFront();
            }
        }

        public void DeleteBox(Box box)
        {
            var boxView = body.GetItem(box);
            if (boxView != null)
            {
                // The item is removed from the grid's lookup before its view is removed and
                // disposed. The lookup has already found the view, so nothing reads the item after
                // disposal.
                body.RemoveItem(box);
                body.RemoveView(boxView);
                boxView.Dispose();
            }
        }

        public void UpdateBox(Box box)
        {
            var boxView = body.GetItem(box);
            if (boxView != null)
            {
                // Assigning new layout parameters moves and resizes the view to the box's current
                // bounds, in dips converted to pixels.
                boxView.LayoutParameters = box.Bounds.GetRect();
            }
        }

        public void SetBoxTransparency(Box box, float transparency)
        {
            var boxView = body.GetItem(box);
            if (boxView != null)
            {
                boxView.SetBackgroundColor(ConvertColor(box.BackgroundColor, transparency));                
            }
        }

        /// <summary>
        /// Takes dips. ScrollLayout.ScrollTo raises no Scrolled event, so the pane sync is run here
        /// directly with the same pixel values.
        /// </summary>
        public void ScrollTo(int offsetX, int offsetY)
        {
            BodyScroll.ScrollTo(Extensions.DipToPx(offsetX), Extensions.DipToPx(offsetY));
            BodyScroll_Scrolled(this, new ScrollEventArgs(Extensions.DipToPx(offsetX), Extensions.DipToPx(offsetY)));
        }

        public void Draw()
        {
            leftHeader.Draw();
            bodyHeader.Draw();
            left.Draw();
            body.Draw();
            leftTotalHeader.Draw();
            rightTotalHeader.Draw();
            leftTotal.Draw();
            rightTotal.Draw();
        }

        /// <summary>
        /// Redraws only the left column and the two total grids. The headers and the body are left
        /// as they are.
        /// </summary>
        public void DrawTotals()
        {
            left.Draw();
            leftTotal.Draw();
            rightTotal.Draw();
        }

        /// <summary>
        /// Scroll containers get RelativeLayout parameters. The grids inside scroll views get
        /// FrameLayout parameters, because ScrollView and HorizontalScrollView lay out their child
        /// as a FrameLayout.
        /// </summary>
        public void SetFrames()
        {
            leftHeader.LayoutParameters = scheduleControl.LeftHeaderBounds.GetRect();

            BodyHeaderScroll.LayoutParameters = scheduleControl.BodyHeaderScrollBounds.GetRect();
            bodyHeader.LayoutParameters = scheduleControl.BodyHeaderBounds.GetScrollViewRect();

            LeftScroll.LayoutParameters = scheduleControl.LeftScrollBounds.GetRect();
            left.LayoutParameters = scheduleControl.LeftBounds.GetScrollViewRect();

            BodyScroll.LayoutParameters = scheduleControl.BodyScrollBounds.GetRect();
            body.LayoutParameters = scheduleControl.BodyBounds.GetScrollViewRect();

            leftTotalHeader.LayoutParameters = scheduleControl.LeftTotalHeaderBounds.GetRect();
            // A zero pixel width hides the panel. Invisible still keeps it in the layout.
            leftTotalHeader.Visibility = leftTotalHeader.LayoutParameters.Width == 0 ? ViewStates.Invisible : ViewStates.Visible;

            rightTotalHeader.LayoutParameters = scheduleControl.RightTotalHeaderBounds.GetRect();

            leftTotal.LayoutParameters = scheduleControl.LeftTotalBounds.GetRect();
            leftTotal.Visibility = leftTotal.LayoutParameters.Width == 0 ? ViewStates.Invisible : ViewStates.Visible;

            RightTotalScroll.LayoutParameters = scheduleControl.RightTotalScrollBounds.GetRect();
            rightTotal.LayoutParameters = scheduleControl.RightTotalBounds.GetScrollViewRect();

            // Runs last, after the right total header has its frame.
            rightTotalHeader.SetButtonFrames();
        }

        /// <summary>
        /// Maps body touches to the control. At density 2, with the body scrolled 300 px right, a
        /// touch at x 100 gives (100 + 300) / 2 = 200 dip.
        /// </summary>
        private void Touched(object sender, TouchEventArgs e)
        {
            var x = Extensions.PxToDip(GetAbsoluteX(e.Event.GetX()));
            var y = Extensions.PxToDip(GetAbsoluteY(e.Event.GetY()));

            switch (e.Event.Action)
            {
                case MotionEventActions.Down:
                    startX = x;
                    startY = y;
                    scheduleControl.Down(x, y);
                    break;
                case MotionEventActions.Move:
                    scheduleControl.Moved(x, y);
                    break;
                // Up, Cancel and Outside all end the gesture the same way, with the release point.
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                case MotionEventActions.Outside:
                    scheduleControl.Up(x, y);
                    break;

            }
        }

        /// <summary>
        /// Forwards each touch event on the left column, whatever its action. x is taken as is,
        /// because the column does not scroll sideways.
        /// </summary>
        private void EmployeeTapped(object sender, TouchEventArgs e)
        {
            // The y position uses the body's vertical scroll offset rather than the left column's.
            // That only agrees because the left column is kept vertically in step with the body.
            var x = Extensions.PxToDip(e.Event.GetX());
            var y = Extensions.PxToDip(GetAbsoluteY(e.Event.GetY()));

            scheduleControl.EmployeeTapped(x, y);
            e.Handled = true;
        }

        private void DoubleTapped(object sender, TouchEventArgs e)
        {
            var x = Extensions.PxToDip(GetAbsoluteX(e.Event.GetX()));
            var y = Extensions.PxToDip(GetAbsoluteY(e.Event.GetY()));

            scheduleControl.DoubleTapped(x, y);
        }

        /// <summary>
        /// Adds the body's horizontal scroll, in pixels, to turn a point on the view into a point
        /// on the content.
        /// </summary>
        private double GetAbsoluteX(double x)
        {
            return BodyScroll.ScrollX + x;
        }

        private double GetAbsoluteY(double y)
        {
            return BodyScroll.ScrollY + y;
        }


        /// <summary>
        /// Builds an unattached label for a box, with its text, colours, alignment and bounds.
        /// </summary>
        private TextView GetTextView(Box box)
        {
            var view = new TextView (Context)
            {
                Text = box.Text
            };

            view.SetTextColor(ConvertColor(box.TextColor));
            view.SetBackgroundColor(ConvertColor(box.BackgroundColor));
            view.TextAlignment = ConvertAlignment(box.Alignment);
            view.Gravity = GetGravity(box.Alignment);
            view.LayoutParameters = box.Bounds.GetRect();
            return view;
        }


        /// <summary>
        /// Start maps to Left and End to Right. Every other value centres the text.
        /// </summary>
        private GravityFlags GetGravity(Xamarin.Forms.TextAlignment alignment)
        {
            switch (alignment)
            {
                case Xamarin.Forms.TextAlignment.Start:
                    return GravityFlags.Left;
                case Xamarin.Forms.TextAlignment.End:
                    return GravityFlags.Right;
                default:
                    break;
            }
            return GravityFlags.Center;
        }

        /// <summary>
        /// Start and End map to the view's start and end, which follow the layout direction. Every
        /// other value centres the text.
        /// </summary>
        private TextAlignment ConvertAlignment(Xamarin.Forms.TextAlignment alignment)
        {
            switch (alignment)
            {
                case Xamarin.Forms.TextAlignment.Start:
                    return TextAlignment.ViewStart;
                case Xamarin.Forms.TextAlignment.End:
                    return TextAlignment.ViewEnd;
                default:
                    break;
            }
            return TextAlignment.Center;
        }

        /// <summary>
        /// Draws a line as a plain coloured view. x, y, width and height are in dips and are added
        /// to the given layout.
        /// </summary>
        public void DrawLine(RelativeLayout layout, System.Drawing.Color color, int x, int y, int width, int height)
        {
            var view = new View(Context) { LayoutParameters = Extensions.GetLayoutParameters(x, y, width, height) };
            view.SetBackgroundColor(ConvertColor(color));
            layout.AddView(view);
        }



        /// <summary>
        /// The colour's own alpha is ignored. The result is either opaque (255) or half transparent
        /// (128).
        /// </summary>
        private Android.Graphics.Color ConvertColor(System.Drawing.Color color, bool isTransparent = false)
        {
            return new Android.Graphics.Color(color.R, color.G, color.B, (byte)(isTransparent ? 128 : 255));
        }

        /// <summary>
        /// The transparency runs from 0 to 1. It is scaled to 0 to 255 and rounded, so 0.25 gives
        /// 64.
        /// </summary>
        private Android.Graphics.Color ConvertColor(System.Drawing.Color color, float transparency)
        {
            return new Android.Graphics.Color(color.R, color.G, color.B, Convert.ToInt32(transparency * 255));
        }
    }

    /// <summary>
    /// Converts between dips and pixels and builds layout parameters. Density starts at 1 until a
    /// ScheduleView sets it.
    /// </summary>
    public static class Extensions
    {
        public static float Density = 1;

        /// <summary>
        /// All four values are in dips. The position becomes the left and top margins inside a
        /// RelativeLayout.
        /// </summary>
        public static RelativeLayout.LayoutParams GetLayoutParameters(double left, double top, double width, double height)
        {
            var leftPx = DipToPx(left);
            var topPx = DipToPx(top);
            RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(DipToPx(width), DipToPx(height));
            layoutParams.LeftMargin = leftPx;
            layoutParams.TopMargin = topPx;
            return layoutParams;
        }

        public static RelativeLayout.LayoutParams GetRect(this Scheduling.Classes.Rect rect)
        {
            return GetLayoutParameters(rect.Left, rect.Top, rect.Width, rect.Height);
        }

        /// <summary>
        /// Gives the line's bounding box a thickness of 1 dip along the flat axis. A line from
        /// (10,5) to (10,40) becomes x 10, y 5, width 1, height 35. A single point gets height 1
        /// and keeps width 0.
        /// </summary>
        public static RelativeLayout.LayoutParams GetRect(this Scheduling.Classes.Line line)
        {
            var width = Math.Abs(line.X2 - line.X1);
            var height = Math.Abs(line.Y2 - line.Y1);
            var x = Math.Min(line.X1, line.X2);
            var y = Math.Min(line.Y1, line.Y2);
            if(height == 0)
            {
                height = 1;
            }
            else if(width == 0)
            {
                width = 1;
            }
            return GetLayoutParameters(x, y, width, height);
        }

        /// <summary>
        /// The same conversion as GetRect, but for a child placed inside a scroll view.
        /// </summary>
        public static FrameLayout.LayoutParams GetScrollViewRect(this Scheduling.Classes.Rect rect)
        {
            var left = DipToPx(rect.Left);
            var top = DipToPx(rect.Top);
            FrameLayout.LayoutParams layoutParams = new FrameLayout.LayoutParams(DipToPx(rect.Width), DipToPx(rect.Height));
            layoutParams.LeftMargin = left;
            layoutParams.TopMargin = top;
            return layoutParams;
        }

        public static int DipToPx(double dip)
        {
            return Convert.ToInt32(dip * Density);
        }

        /// <summary>
        /// Rounds to the nearest integer, so at density 2 a 301 px offset gives 150 dip.
        /// </summary>
        public static int PxToDip(double px)
        {
            return Convert.ToInt32(px / Density);
        }

        /// <summary>
        /// Keeps only red, green and blue, so the result is fully opaque.
        /// </summary>
        public static Android.Graphics.Color GetColor(this System.Drawing.Color color)
        {
            return new Android.Graphics.Color(color.R, color.G, color.B);
        }
    }

    /// <summary>
    /// Nests a vertical scroll view inside a horizontal one so the body grid can scroll both ways.
    /// It takes every touch itself and turns touches into gesture events.
    /// </summary>
    public class ScrollLayout : RelativeLayout
    {
        /// <summary>
        /// Milliseconds allowed between two finger lifts for them to count as a double tap.
        /// </summary>
        private const int DoubleTapDelay = 200;
        private HorizontalScrollView hsvBody;
        private ScrollView svBody;

        private GridView Body;

        public event EventHandler<TouchEventArgs> Touched;

        public event EventHandler<TouchEventArgs> DoubleTapped;

        public event EventHandler<ScrollEventArgs> Scrolled;

        /// <summary>
        /// Hides the layout's own scroll value and reports the outer horizontal scroller instead.
        /// </summary>
        public int ScrollX
        {
            get
            {
                return hsvBody.ScrollX;
            }
        }

        /// <summary>
        /// Reports the inner vertical scroller's offset.
        /// </summary>
        public int ScrollY
        {
            get
            {
                return svBody.ScrollY;
            }
        }

        /// <summary>
        /// Set at the start of a two-finger gesture: the midpoint of the fingers and the scroll
        /// offsets at that moment, in pixels.
        /// </summary>
        double centerX = -1;
        double centerY = -1;

        double scrollX = -1;
        double scrollY = -1;

        /// <summary>
        /// The time of the last single-finger lift. The first lift can never count as a double tap.
        /// </summary>
        DateTime lastTap = DateTime.MinValue;

        public ScrollLayout(Context context, ScheduleControlXam scheduleControl) : base(context)
        {
            Body = new GridView(Context, scheduleControl);
            svBody = new ScrollView(Context);
            hsvBody = new HorizontalScrollView(Context);
            svBody.AddView(Body);
            hsvBody.AddView(svBody);
            AddView(hsvBody);
            Touch += BodyScroll_Touch;
        }

        public GridView GetBody()
        {
            return Body;
        }

        /// <summary>
        /// Intercepting every event sends all touches to this layout's Touch handler. The inner
        /// scroll views never scroll themselves and move only through ScrollTo.
        /// </summary>
        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return true;
        }

        private void BodyScroll_Touch(object sender, TouchEventArgs e)
        {
            
            if (e.Event.PointerCount == 1)
            {
                // A lift within 200 ms of the previous lift is reported only as a double tap, so
                // Touched never sees that Up. Each lift resets the timer, so quick repeated taps
                // keep counting as double taps.
                if (e.Event.Action == MotionEventActions.Up && (DateTime.Now - lastTap).TotalMilliseconds <= DoubleTapDelay)
                {
                    DoubleTapped?.Invoke(this, e);
                }
                else
                {
                    Touched?.Invoke(this, e);
                }

                if (e.Event.Action == MotionEventActions.Up)
                {
                    lastTap = DateTime.Now;
                }
            }
            else if (e.Event.PointerCount == 2)
            {
                // Two fingers scroll the body. Their moves are not passed to Touched. Touches with
                // three or more fingers are consumed and ignored.
                switch (e.Event.Action)
                {
                    case MotionEventActions.Down:
                    case MotionEventActions.Pointer2Down:
                        centerX = (e.Event.GetX(0) + e.Event.GetX(1)) / 2f;
                        centerY = (e.Event.GetY(0) + e.Event.GetY(1)) / 2f;

                        scrollX = hsvBody.ScrollX;
                        scrollY = svBody.ScrollY;
                        break;
                    case MotionEventActions.Move:
                        var distX = ((e.Event.GetX(0) + e.Event.GetX(1)) / 2f) - centerX;
                        var distY = ((e.Event.GetY(0) + e.Event.GetY(1)) / 2f) - centerY;

                        // The content follows the fingers. If the start offset is 100 and the
                        // midpoint moves from 500 to 450, the view scrolls to 100 - (-50) = 150.
                        var scrollToX = Convert.ToInt32(scrollX - distX);
                        var scrollToY = Convert.ToInt32(scrollY - distY);

                        hsvBody.ScrollTo(scrollToX, 0);
                        svBody.ScrollTo(0, scrollToY);

                        Scrolled.Invoke(this, new ScrollEventArgs(scrollToX, scrollToY));
                        break;
                }
            }
            // Every touch is consumed here, whether or not it raised an event.
            e.Handled = true;
        }

        /// <summary>
        /// Scroll the layout to a specified x and y position
        /// </summary>
        /// <param name="offsetX">X position to scroll the layout to</param>
        /// <param name="offsetY">Y position to scroll the layout to</param>
        public void ScrollTo(int offsetX, int offsetY)
        {
            svBody.ScrollTo(0, offsetY);
            hsvBody.ScrollTo(offsetX, 0);
        }
    }

    /// <summary>
    /// Carries scroll offsets in pixels, as the body scrollers report them.
    /// </summary>
    public class ScrollEventArgs : EventArgs
    {
        public int OffsetX;
        public int OffsetY;

        public ScrollEventArgs(int offsetX, int offsetY)
        {
            this.OffsetX = offsetX;
            this.OffsetY = offsetY;
        }
    }
}
