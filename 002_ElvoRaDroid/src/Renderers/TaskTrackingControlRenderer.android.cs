/*
 * Renders a task-tracking control on Android as a grid with frozen panes. A fixed top-left caption
 * sits beside a task header that scrolls horizontally, and a location column that scrolls
 * vertically sits beside a body of percent-complete cells that scrolls both ways, with a
 * horizontally scrolling footer of totals below. The renderer hands itself to the element's View
 * property so that Draw, which takes a size in dips, can be called on it; Draw and the
 * Header/ItemsSource property handler then rebuild every native view and refill header, footer and
 * rows. Scroll handlers copy offsets between panes, using one shared flag so a copied scroll does
 * not echo back. Clicking a parent location flips its Collapsed flag and redraws only the location
 * column and body, while a separate RelativeLayout subclass places children at their margin
 * positions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using ElvoRa.Components.Tasks.Classes;
using ElvoRa.Components.Tasks.Controls;
using ElvoRa.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;
using ViewGroup = Android.Views.ViewGroup;
using View = Android.Views.View;
using RelativeLayout = Android.Widget.RelativeLayout;
using ScrollView = Android.Widget.ScrollView;

[assembly: ExportRenderer(typeof(TaskTrackingControl), typeof(TaskTrackingControlRenderer))]
namespace ElvoRa.Droid.Renderers
{
    /// <summary>
    /// Holds the native panes in fields so the scroll handlers and RowClicked can reach them after
    /// BuildControl has run; after the constructor, every size field below is in pixels.
    /// </summary>
    public class TaskTrackingControlRenderer : ViewRenderer<TaskTrackingControl, RelativeLayout>, ITaskControlRenderer
    {
        /// <summary>
        /// Pixel size from the latest Draw call; it stays zero until Draw runs, and the size check
        /// in Draw then skips building.
        /// </summary>
        private int _width;
        private int _height;

        private RelativeLayout mainLayout;
        private ScrollView leftScrollView;
        private HorizontalScrollView headerScrollView;
        private HorizontalScrollView horizontalBodyScrollView;
        private ScrollView bodyScrollView;
        private HorizontalScrollView footerScrollView;

        private RelativeLayout leftLayout;
        private RelativeLayout headerLayout;
        private RelativeLayout bodyLayout;
        private RelativeLayout footerLayout;
        /// <summary>
        /// Set while a handler is moving the other panes, so the ScrollChange events those ScrollTo
        /// calls raise are ignored instead of bouncing the offset back to the pane that started it.
        /// </summary>
        private bool scrollingFromAnotherView = false;

        /// <summary>
        /// Read from the theme on every access, so each rebuild picks up the current theme colours.
        /// </summary>
        private Color headerColor => ThemeColors.GetTableHeaderColor().ToAndroid();
        private Color secondaryHeaderColor => ThemeColors.GetSecondaryTableHeaderColor().ToAndroid();

        private readonly double Density = 1;
        private readonly Typeface font = Typeface.SansSerif;

        /// <summary>
        /// These start as dip values and the constructor converts them to pixels in place; at
        /// density 2, leftHeaderWidth becomes 400 and rowHeight becomes 80.
        /// </summary>
        int leftHeaderWidth = 200;
        int columnWidth = 100;
        int headerHeight = 75;
        int footerHeight = 35;
        int rowHeight = 40;

        public TaskTrackingControlRenderer(Context ctx) : base(ctx)
        {
            this.SetBackgroundColor(ThemeColors.GetDefaultBackgroundColor().ToAndroid());
            // Density has to be set before the DipToPx calls below, because DipToPx multiplies by
            // it; with the default of 1 the sizes would stay in dips.
            Density = ctx.Resources.DisplayMetrics.Density;
            leftHeaderWidth = DipToPx(leftHeaderWidth);
            columnWidth = DipToPx(columnWidth);
            headerHeight = DipToPx(headerHeight);
            footerHeight = DipToPx(footerHeight);
            rowHeight = DipToPx(rowHeight);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TaskTrackingControl> e)
        {
            base.OnElementChanged(e);

            // No native control is created here; BuildControl creates it on the first successful
            // Draw, which is why Control is still null at this point.
            if (e.NewElement != null && Control == null)
            {
                Element.View = this;
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Redraws only when both collections are set. The stored pixel size is divided back
            // into dips because Draw multiplies by Density again: 800 px at density 2 gives 400,
            // which becomes 800 again. Before the first Draw both sizes are 0, so nothing is
            // built.
            if ((e.PropertyName == "Header" || e.PropertyName == "ItemsSource") && Element.Header != null && Element.ItemsSource != null)
            {
                Draw(_width / Density, _height / Density);
            }
        }

        /// <summary>
        /// Creates a fresh set of views on every call. Header, body and footer share the left
        /// offset leftHeaderWidth, and the middle panes take whatever height is left: with _height
        /// 1000, headerHeight 150 and footerHeight 70, scrollHeight is 780 and the footer starts at
        /// 930.
        /// </summary>
        private void BuildControl()
        {
            var scrollWidth = _width - leftHeaderWidth;
            var scrollHeight = _height - headerHeight - footerHeight;

            mainLayout = new RelativeLayout(Context);
            leftScrollView = new ScrollView(Context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(leftHeaderWidth, scrollHeight)
                {
                    LeftMargin = 0,
                    TopMargin = headerHeight
                }
            };
            // The content layouts use WrapContent so they grow with the cells added to them, which
            // is what gives the scroll views something to scroll.
            leftLayout = new RelativeLayout(Context) { LayoutParameters = new FrameLayout.LayoutParams(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent) };

            leftScrollView.AddView(leftLayout);
            leftScrollView.ScrollChange += LeftScrollView_ScrollChange;

            var topLeftView = GetTextView(FenbeRo.Singleton().LanguageStrings.All_Location, 0, 0, leftHeaderWidth, headerHeight, true);
            topLeftView.SetBackgroundColor(headerColor);
            topLeftView.Gravity = GravityFlags.Start | GravityFlags.CenterVertical;
            mainLayout.AddView(topLeftView);

            headerScrollView = new HorizontalScrollView(Context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(scrollWidth, headerHeight)
                {
                    LeftMargin = leftHeaderWidth,
                    TopMargin = 0
                }
            };
            headerLayout = new RelativeLayout(Context) { LayoutParameters = new FrameLayout.LayoutParams(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent) };
            headerScrollView.AddView(headerLayout);
            headerScrollView.ScrollChange += HeaderScrollView_ScrollChange;

            // The body nests a vertical ScrollView inside this horizontal one to scroll both ways;
            // the vertical one fills the horizontal viewport, so its ScrollY is the body's
            // vertical offset.
            horizontalBodyScrollView = new HorizontalScrollView(Context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(scrollWidth, scrollHeight)
                {
                    LeftMargin = leftHeaderWidth,
                    TopMargin = headerHeight
                }
            };
            horizontalBodyScrollView.ScrollChange += HorizontalBodyScrollView_ScrollChange;

            bodyScrollView = new ScrollView(Context) { LayoutParameters = new FrameLayout.LayoutParams(WindowManagerLayoutParams.MatchParent, WindowManagerLayoutParams.MatchParent) };
            bodyLayout = new RelativeLayout(Context) { LayoutParameters = new FrameLayout.LayoutParams(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent) };
            bodyScrollView.AddView(bodyLayout);
            bodyScrollView.ScrollChange += BodyScrollView_ScrollChange;
            horizontalBodyScrollView.AddView(bodyScrollView);

            footerScrollView = new HorizontalScrollView(Context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(scrollWidth, footerHeight)
                {
                    LeftMargin = leftHeaderWidth,
                    TopMargin = scrollHeight + headerHeight
                }
            };
            footerLayout = new RelativeLayout(Context) { LayoutParameters = new FrameLayout.LayoutParams(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent) };
            footerLayout.SetBackgroundColor(Color.ParseColor("#EAECED"));
            footerScrollView.AddView(footerLayout);
            footerScrollView.ScrollChange += FooterScrollView_ScrollChange;

            // Its top, _height - footerHeight, equals the footer pane's top (scrollHeight +
            // headerHeight), so the caption lines up with the footer totals.
            var footerLeftView = GetTextView(Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(FenbeRo.Singleton().LanguageStrings.Tasks_AvgStoreProjectedWorkEffort), 0, _height - footerHeight, leftHeaderWidth, footerHeight, false);
            footerLeftView.SetBackgroundColor(Color.ParseColor("#EAECED"));
            mainLayout.AddView(footerLeftView);

            mainLayout.AddView(leftScrollView);
            mainLayout.AddView(headerScrollView);
            mainLayout.AddView(horizontalBodyScrollView);
            mainLayout.AddView(footerScrollView);

            leftScrollView.SetBackgroundColor(Color.White);
            headerScrollView.SetBackgroundColor(Color.White);
            bodyScrollView.SetBackgroundColor(Color.White);
            footerScrollView.SetBackgroundColor(Color.White);

            // Replaces the native control with the layout built here, so views from the previous
            // draw are no longer shown.
            SetNativeControl(mainLayout);
        }

        /// <summary>
        /// Copies only horizontal movement, to the header and footer; vertical movement of the body
        /// is handled by the inner ScrollView's handler.
        /// </summary>
        void HorizontalBodyScrollView_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            if (!scrollingFromAnotherView)
            {
                scrollingFromAnotherView = true;
                if (e.ScrollX != e.OldScrollX)
                {
                    headerScrollView.ScrollTo(e.ScrollX, headerScrollView.ScrollY);
                    footerScrollView.ScrollTo(e.ScrollX, footerScrollView.ScrollY);
                }
                scrollingFromAnotherView = false;
            }
        }

        /// <summary>
        /// Copies a footer drag to the outer body scroller and the header, keeping all three column
        /// panes aligned.
        /// </summary>
        void FooterScrollView_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            if (!scrollingFromAnotherView)
            {
                scrollingFromAnotherView = true;
                if (e.ScrollX != e.OldScrollX)
                {
                    horizontalBodyScrollView.ScrollTo(e.ScrollX, bodyScrollView.ScrollY);
                    headerScrollView.ScrollTo(e.ScrollX, headerScrollView.ScrollY);
                }
                scrollingFromAnotherView = false;
            }
        }

        /// <summary>
        /// The inner body ScrollView drives the location column, so location rows stay level with
        /// their cells.
        /// </summary>
        void BodyScrollView_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            if (!scrollingFromAnotherView)
            {
                scrollingFromAnotherView = true;
                if (e.ScrollY != e.OldScrollY)
                {
                    leftScrollView.ScrollTo(leftScrollView.ScrollX, e.ScrollY);
                }
                scrollingFromAnotherView = false;
            }
        }

        /// <summary>
        /// Copies a header drag to the body and footer, the mirror of the footer handler.
        /// </summary>
        void HeaderScrollView_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            if (!scrollingFromAnotherView)
            {
                scrollingFromAnotherView = true;
                if (e.ScrollX != e.OldScrollX)
                {
                    horizontalBodyScrollView.ScrollTo(e.ScrollX, bodyScrollView.ScrollY);
                    footerScrollView.ScrollTo(e.ScrollX, footerScrollView.ScrollY);
                }
                scrollingFromAnotherView = false;
            }
        }

        /// <summary>
        /// The reverse of the body handler: dragging the location column moves the inner body
        /// ScrollView vertically.
        /// </summary>
        void LeftScrollView_ScrollChange(object sender, View.ScrollChangeEventArgs e)
        {
            if (!scrollingFromAnotherView)
            {
                scrollingFromAnotherView = true;
                if (e.ScrollY != e.OldScrollY)
                {
                    bodyScrollView.ScrollTo(bodyScrollView.ScrollX, e.ScrollY);
                }
                scrollingFromAnotherView = false;
            }
        }

        /// <summary>
        /// Takes dips. BuildControl has to run first because it creates the layout fields the next
        /// three methods fill; before the first build those fields are null.
        /// </summary>
        public void Draw(double width, double height)
        {
            _width = DipToPx(width);
            _height = DipToPx(height);

            if (_width > 0 && _height > 0 && Element.Header != null && Element.ItemsSource != null)
            {
                BuildControl();
                SetupScrollViews();
                AddTasksToHeaderAndFooter();
                AddTaskRows();
            }
        }

        /// <summary>
        /// Empties the four content layouts that hold the cells.
        /// </summary>
        private void SetupScrollViews()
        {
            leftLayout.RemoveAllViews();
            headerLayout.RemoveAllViews();
            bodyLayout.RemoveAllViews();
            footerLayout.RemoveAllViews();
        }

        /// <summary>
        /// Splits the header height into three bands for name, ID and date. With headerHeight 150
        /// each band is 50 px, at y 0, 50 and 100, and integer division drops any remainder. Column
        /// i starts at x = i * columnWidth, and its footer total uses the same x.
        /// </summary>
        private void AddTasksToHeaderAndFooter()
        {
            int height = headerHeight / 3;
            int x = 0;
            foreach(var header in Element.Header)
            {
                var taskNameLabel = GetTextView(header.TaskName, x, 0, columnWidth, height, true);
                var taskIdLabel = GetTextView(header.TaskID.ToString(), x, height, columnWidth, height, true);
                var taskDateLabel = GetTextView(header.Date, x, height * 2, columnWidth, height, true);

                taskNameLabel.SetBackgroundColor(headerColor);
                taskIdLabel.SetBackgroundColor(headerColor);
                taskDateLabel.SetBackgroundColor(headerColor);
                headerLayout.AddView(taskNameLabel);
                headerLayout.AddView(taskIdLabel);
                headerLayout.AddView(taskDateLabel);

                var footerLabel = GetTextView(header.TotalHoursWorkEffort, x, 0, columnWidth, footerHeight, false);
                footerLayout.AddView(footerLabel);

                x += columnWidth;
            }
        }

        /// <summary>
        /// Stacks top-level rows from y 0, one rowHeight apart. Children of an expanded parent are
        /// inserted right after it by the recursive overload, and a collapsed parent's children are
        /// skipped entirely.
        /// </summary>
        private void AddTaskRows()
        {
            // Raw pixels, because SetPadding takes pixels; nested levels add 10 per depth, so
            // children get 25 and grandchildren 35.
            int storeLabelPadding = 15;
            int y = 0;

            foreach(var row in Element.ItemsSource)
            {
                int x = 0;
                var storeNameView = GetTextView(row.LocationName, 0, y, leftHeaderWidth, rowHeight);
                storeNameView.Gravity = GravityFlags.Start | GravityFlags.CenterVertical;
                storeNameView.SetBackgroundColor(secondaryHeaderColor);
                storeNameView.SetPadding(storeLabelPadding, 0, 5, 0);
                storeNameView.Clickable = true;
                // The foreach variable is a fresh one on each pass, so each label's handler
                // toggles its own row.
                storeNameView.Click += (o,s) => { RowClicked(row); };
                leftLayout.AddView(storeNameView);

                if (row.IsParent)
                {
                    // Light theme gets the dark icon and any other theme the light one. The icon
                    // is 10 px wide at x 2, inside the label's left padding.
                    var expand = ThemeColors.GetAppTheme() == OSAppTheme.Light ? Resource.Drawable.expand_dark : Resource.Drawable.expand_light;
                    var collapse = ThemeColors.GetAppTheme() == OSAppTheme.Light ? Resource.Drawable.collapse_dark : Resource.Drawable.collapse_light;
                    var resource = row.Collapsed ? expand : collapse;
                    leftLayout.AddView(GetImageView(resource, 2, y, 10, rowHeight));
                }

                // A cell is drawn only where the row has a task matching the column's TaskID, but
                // x advances for every column, so cells stay under their header even with gaps.
                foreach (var column in Element.Header)
                {
                    var task = FindTask(row, column);
                    if(task != null)
                    {
                        var taskView = GetTextView(task.PercentComplete, x, y, columnWidth, rowHeight);
                        bodyLayout.AddView(taskView);
                    }
                    x += columnWidth;
                }
                y += rowHeight;

                if(!row.Collapsed && row.IsParent)
                {
                    // Takes the y after the last shown descendant, so the next sibling is placed
                    // below that row's whole subtree.
                    y = AddTaskRows(row.Children, storeLabelPadding, y);
                }
            }
        }

        /// <summary>
        /// Does the same per-row work as the top-level method at one level deeper, adding 10 to the
        /// padding on entry. It returns the next free y so callers can keep stacking.
        /// </summary>
        private int AddTaskRows(List<TaskTrackingRow> rows, int storeLabelPadding, int y)
        {
            int x = 0;
            storeLabelPadding += 10;
            foreach (var row in rows)
            {
                x = 0;
                var storeNameView = GetTextView(row.LocationName, 0, y, leftHeaderWidth, rowHeight);
                storeNameView.Gravity = GravityFlags.Start | GravityFlags.CenterVertical;
                storeNameView.SetBackgroundColor(secondaryHeaderColor);
                storeNameView.SetPadding(storeLabelPadding, 0, 5, 0);
                storeNameView.Clickable = true;
                storeNameView.Click += (o, s) => { RowClicked(row); };
                leftLayout.AddView(storeNameView);

                if (row.IsParent)
                {
                    var expand = ThemeColors.GetAppTheme() == OSAppTheme.Light ? Resource.Drawable.expand_dark : Resource.Drawable.expand_light;
                    var collapse = ThemeColors.GetAppTheme() == OSAppTheme.Light ? Resource.Drawable.collapse_dark : Resource.Drawable.collapse_light;
                    var resource = row.Collapsed ? expand : collapse;
                    leftLayout.AddView(GetImageView(resource, 2, y, 10, rowHeight));
                }

                foreach (var column in Element.Header)
                {
                    var task = FindTask(row, column);
                    if (task != null)
                    {
                        var taskView = GetTextView(task.PercentComplete, x, y, columnWidth, rowHeight);
                        bodyLayout.AddView(taskView);
                    }
                    x += columnWidth;
                }
                y += rowHeight;

                if (!row.Collapsed && row.IsParent)
                {
                    y = AddTaskRows(row.Children, storeLabelPadding, y);
                }
            }
            return y;
        }

        /// <summary>
        /// Only parent rows react; clicking a child does nothing. Header and footer are left as
        /// they are, and only the location column and body are cleared and refilled with the new
        /// collapse state.
        /// </summary>
        private void RowClicked(TaskTrackingRow row)
        {
            if (row.IsParent)
            {
                row.Collapsed = !row.Collapsed;
                leftLayout.RemoveAllViews();
                bodyLayout.RemoveAllViews();
                AddTaskRows();
            }
        }

        /// <summary>
        /// Linear search over the row's tasks; if several share the column's TaskID the first wins,
        /// and null leaves the cell empty.
        /// </summary>
        private TaskTrackingTask FindTask(TaskTrackingRow row, TaskTrackingHeader column)
        {
            foreach(var task in row.Tasks)
            {
                if (task.TaskID == column.TaskID)
                    return task;
            }
            return null;
        }

        /// <summary>
        /// Builds a single-line label that is cut off with an ellipsis at the end and positioned by
        /// its margins at (x, y). Text is 12 dip with 5 px padding on each side. Header labels end
        /// up white, overriding the theme text colour set earlier.
        /// </summary>
        private TextView GetTextView(string text, int x, int y, int width, int height, bool isHeader = false)
        {
            var textView = new TextView(Context)
            {
                LayoutParameters = new FrameLayout.LayoutParams(width, height)
                {
                    LeftMargin = x,
                    TopMargin = y
                }
            };

            textView.SetTextColor(ThemeColors.GetDefaultTextColor().ToAndroid());
            textView.Gravity = GravityFlags.Center;
            textView.Typeface = font;
            textView.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
            textView.SetMaxLines(1);
            textView.Text = text;
            textView.Ellipsize = TextUtils.TruncateAt.End;
            textView.SetPadding(5, 0, 5, 0);
            textView.SetTextColor(ThemeColors.GetDefaultTextColor().ToAndroid());
            if (isHeader)
                textView.SetTextColor(Android.Graphics.Color.White);
            return textView;
        }

        /// <summary>
        /// Positions the icon with margins, like the text cells, so it lands on the same row as its
        /// label.
        /// </summary>
        private ImageView GetImageView(int resource, int x, int y, int width, int height)
        {
            var image = new ImageView(Context)
            {
                LayoutParameters = new Android.Widget.RelativeLayout.LayoutParams(width, height)
                {
                    LeftMargin = x,
                    TopMargin = y
                }
            };
            image.SetImageResource(resource);
            return image;
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer and sends exact halves to the even one: 75
        /// dip at density 2.625 is 196.875 and gives 197, while 2.5 gives 2.
        /// </summary>
        public int DipToPx(double dip)
        {
            return Convert.ToInt32(dip * Density);
        }
    }

    /// <summary>
    /// A RelativeLayout that ignores relative rules and places each child at its margin position
    /// with its declared size.
    /// </summary>
    public class TaskTrackingView : RelativeLayout
    {
        public TaskTrackingView(Context context) : base(context)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            // Each child is measured with this layout's own measure specs, not specs derived from
            // the child's layout parameters.
            for (int i = 0; i < ChildCount; i++)
            {
                GetChildAt(i).Measure(widthMeasureSpec, heightMeasureSpec);
            }
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                // Inside this subclass LayoutParams resolves to RelativeLayout.LayoutParams, so a
                // child carrying any other parameters type fails this cast.
                var layoutParams = (LayoutParams)child.LayoutParameters;
                // Bounds are the margin origin plus the declared size: margins 200, 80 with 100 x
                // 40 give left 200, top 80, right 300, bottom 120.
                child.Layout(
                    layoutParams.LeftMargin,
                    layoutParams.TopMargin,
                    layoutParams.Width + layoutParams.LeftMargin,
                    layoutParams.Height + layoutParams.TopMargin);
            }
        }

        /// <summary>
        /// Adds the view with no parameters of its own, so the view has to carry suitable layout
        /// parameters before OnLayout reads them.
        /// </summary>
        public void Add(View view)
        {
            AddView(view);
        }
    }
}
