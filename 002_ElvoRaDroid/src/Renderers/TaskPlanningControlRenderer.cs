/*
 * Renders a task planning grid natively on Android inside a vertically scrolling relative layout.
 * Each category in the bound items becomes a labelled block on the left, followed by coloured bars
 * for its tasks placed across seven day columns. The element gets a reference to this renderer
 * when attached, and drawing runs when the items change or when Draw is called from outside.
 * DrawBody rebuilds every view from scratch, using the shared x and y fields as a cursor in dip
 * that GetRect converts to pixels. Clicking a category with several tasks flips its folded state
 * and redraws everything.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Linq;
using ElvoRa.Components.Tasks.Classes;
using ElvoRa.Components.Tasks.Controls;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(TaskPlanningControl), typeof(ElvoRa.Droid.Renderers.TaskPlanningControlRenderer))]
namespace ElvoRa.Droid.Renderers
{
    public class TaskPlanningControlRenderer : ViewRenderer<TaskPlanningControl, ScrollView>, ITaskControlRenderer
    {
        /// <summary>
        /// Drawing cursor in dip. x is reset for each category, and y only grows during one
        /// DrawBody pass.
        /// </summary>
        int x, y;
        int categoryHeight;
        const int arrowWidth = 35;
        const int rowHeight = 35;
        const int padding = 5;
        RelativeLayout mainLayout;
        readonly Typeface font = Typeface.SansSerif;
        /// <summary>
        /// Scale from dip to pixels. The constructor replaces the default of 1 with the screen
        /// density.
        /// </summary>
        readonly double Density = 1;

        public TaskPlanningControlRenderer(Context context) : base(context)
        {
            SetBackgroundColor(ThemeColors.GetDefaultBackgroundColor().ToAndroid());
            Density = context.Resources.DisplayMetrics.Density;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TaskPlanningControl> e)
        {
            base.OnElementChanged(e);

            // Control is still null here because the native scroll view is only built on the first
            // Draw. Handing the element this renderer lets it call Draw itself.
            if (e.NewElement != null && Control == null)
            {
                Element.View = this;
            }
        }

        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // An empty or null list does not trigger a draw, so whatever was drawn before stays in
            // place.
            if (e.PropertyName == nameof(Element.ItemsSource) && Element.ItemsSource != null && Element.ItemsSource.Count > 0)
            {
                Draw(0, 0);
            }
        }

        /// <summary>
        /// Builds the scroll view and its single relative layout once. Later draws reuse mainLayout
        /// and only replace its children.
        /// </summary>
        private void BuildControl()
        {
            ScrollView scrollView = new ScrollView(Context)
            {
                LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent)
            };

            mainLayout = new RelativeLayout(Context)
            {
                LayoutParameters = new FrameLayout.LayoutParams(FrameLayout.LayoutParams.MatchParent, FrameLayout.LayoutParams.WrapContent)
            };

            scrollView.AddView(mainLayout);

            SetNativeControl(scrollView);
        }

        /// <summary>
        /// The width and height arguments do not affect layout. Sizes come from the element's
        /// CellWidth and the fixed constants.
        /// </summary>
        public void Draw(double width, double height)
        {
            if (Element != null)
            {
                if (mainLayout == null)
                {
                    BuildControl();
                }

                if (Element.ItemsSource != null && Element.ItemsSource.Count > 0)
                {
                    DrawBody();
                }
            }
        }

        private void DrawBody()
        {
            // Every pass starts from an empty layout and the top-left corner, so redraws after a
            // fold change do not stack views on old ones.
            mainLayout.RemoveAllViews();
            x = 0;
            y = 0;
            foreach (var row in Element.ItemsSource)
            {
                x = 0;
                categoryHeight = rowHeight;

                if (!row.Collapsed)
                {
                    // An expanded category is as tall as all its task rows plus a 2 dip gap
                    // between each pair. For example, 3 tasks give 35 * 3 + 2 * 2 = 109.
                    categoryHeight *= row.Tasks.Count;
                }

                if (row.Tasks.Count > 1 && !row.Collapsed)
                {
                    categoryHeight += ((row.Tasks.Count - 1) * 2);
                }

                // Only categories with more than one task can be folded. Single-task categories
                // get no click handler and no plus or minus icon.
                Action clickAction = null;
                
                if (row.Tasks.Count > 1)
                    clickAction = () => TaskCategoryClicked(row);

                RelativeLayout newRow = new RelativeLayout(Context)
                {
                    LayoutParameters = GetRect(x, y, Element.CellWidth, categoryHeight)
                };

                TextView categoryText = GetTextView(row.CategoryName, Color.ParseColor(row.CategoryColor), padding, 0, Element.CellWidth, categoryHeight, clickAction);

                newRow.AddView(categoryText);

                if (row.Tasks.Count > 1)
                {
                    int imageResource = row.Collapsed ? Resource.Drawable.ic_plus : Resource.Drawable.ic_minus;
                    // The icon is 10 dip wide and placed 15 dip in from the cell's right edge,
                    // over the category text.
                    ImageView arrow = GetImageView(imageResource, Element.CellWidth - 15, 0, 10, categoryHeight);
                    newRow.AddView(arrow);
                }

                mainLayout.AddView(newRow);
                // Day columns begin after the category cell plus a 35 dip strip.
                x += arrowWidth + Element.CellWidth;

                if (row.Collapsed)
                {
                    // Converts a weekday to a column index from the first day of the week, so the
                    // first day is column 0. Adding 7 keeps the left side non-negative before the
                    // modulo. With a Monday start, a Sunday is (7 + 0 - 1) % 7 = 6, the last
                    // column. A folded category spans from its earliest start to its latest end,
                    // counted in days from the start, and a span past the week stops at its last
                    // column.
                    var startDay = (7 + (byte)row.Tasks.OrderBy(t => t.StartDate).First().StartDate.DayOfWeek - (byte)Element.FirstDayOfWeek) % 7;
                    var endDay = Math.Min(6, startDay + (row.Tasks.Max(t => t.EndDate).Date - row.Tasks.Min(t => t.StartDate).Date).Days);
                    float left = x + (startDay * Element.CellWidth);
                    // With CellWidth 50, startDay 2 and endDay 4, the bar starts 100 dip into the
                    // columns and is 150 dip wide.
                    float width = Element.CellWidth * (endDay - startDay + 1);

                    // The name view stops 30 dip short of the bar's end, leaving room for the
                    // percent view placed right after it.
                    var taskNameTextView = GetTextView($"{row.Tasks.Count} {ElvoRa.FenbeRo.Singleton().LanguageStrings.All_Tasks}", Color.ParseColor(row.CategoryColor), left, y, width - 30, rowHeight);
                    var percentCompleteTextView = GetTextView(row.PercentComplete, Color.ParseColor(row.CategoryColor), left + width - 30, y, 30, rowHeight);
                    percentCompleteTextView.Gravity = GravityFlags.End | GravityFlags.CenterVertical;
                    
                    mainLayout.AddView(taskNameTextView);
                    mainLayout.AddView(percentCompleteTextView);
                    
                    // A folded category uses one 35 dip line whatever its task count.
                    y += rowHeight;
                }
                else
                {
                    // Each task gets its own line, sorted by start date, and clicking its name
                    // reports its ID to the element.
                    foreach (var task in row.Tasks.OrderBy(t => t.StartDate))
                    {
                        var startDay = (7 + (byte)task.StartDate.DayOfWeek - (byte)Element.FirstDayOfWeek) % 7;
                        var endDay = Math.Min(6, startDay + (task.EndDate.Date - task.StartDate.Date).Days);
                        
                        float left = x + (startDay * Element.CellWidth);
                        float width;
                        
                        // Both branches give CellWidth for a one-day task, since the formula then
                        // multiplies by 1.
                        if (startDay == endDay)
                        {
                            width = Element.CellWidth;
                        }
                        else
                        {
                            width = Element.CellWidth * (endDay - startDay + 1);
                        }

                        var taskNameTextView = GetTextView(task.TaskName, Color.ParseColor(row.CategoryColor), left, y, width - 30, rowHeight, () => Element.TaskClickedFromControl(task.TaskID));
                        var percentCompleteTextView = GetTextView(task.PercentComplete, Color.ParseColor(row.CategoryColor), left + width - 30, y, 30, rowHeight);
                        percentCompleteTextView.Gravity = GravityFlags.End | GravityFlags.CenterVertical;

                        mainLayout.AddView(taskNameTextView);
                        mainLayout.AddView(percentCompleteTextView);

                        // Advances by the 35 dip row plus the 2 dip gap counted in categoryHeight.
                        y += 37;
                    }

                    // Takes back the gap after the last task, so three tasks advance y by 3 * 37 -
                    // 2 = 109, matching the category block's height.
                    y -= 2;
                }

                // Leaves 5 dip of space before the next category.
                y += 5;
            }
        }

        /// <summary>
        /// Flips the fold state on the row object itself, so it holds across later redraws of the
        /// same items.
        /// </summary>
        private void TaskCategoryClicked(TaskPlanningRow row)
        {
            row.Collapsed = !row.Collapsed;
            DrawBody();
        }

        private TextView GetTextView(string text, Color backgroundColor, double x, double y, double width, double height, Action clicked = null)
        {
            TextView textView = new TextView(Context)
            {
                LayoutParameters = GetRect(x, y, width, height)
            };

            textView.SetBackgroundColor(backgroundColor);
            textView.SetTextColor(Color.Black);
            textView.Gravity = GravityFlags.Start | GravityFlags.CenterVertical;
            textView.Typeface = font;
            textView.SetTextSize(ComplexUnitType.Dip, 12f);
            textView.SetMaxLines(1);
            textView.Text = text;
            textView.Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            // Padding is given in pixels, not passed through DipToPx.
            textView.SetPadding(5, 0, 5, 0);
            // Views without an action stay non-clickable, so taps on them do nothing.
            if (clicked != null)
            {
                textView.Clickable = true;
                textView.Click += (o,s) => clicked();
            }

            return textView;
        }

        private ImageView GetImageView(int resource, double x, double y, double width, double height)
        {
            ImageView image = new ImageView(Context)
            {
                LayoutParameters = GetRect(x, y, width, height)
            };

            image.SetImageResource(resource);
            return image;
        }

        /// <summary>
        /// With no RelativeLayout rules set, the margins place each view at absolute left and top
        /// offsets inside its parent.
        /// </summary>
        private RelativeLayout.LayoutParams GetRect(double x, double y, double width, double height)
        {
            RelativeLayout.LayoutParams rect = new RelativeLayout.LayoutParams(DipToPx(width), DipToPx(height))
            {
                LeftMargin = DipToPx(x),
                TopMargin = DipToPx(y)
            };

            return rect;
        }

        public int DipToPx(double dip)
        {
            // Convert.ToInt32 rounds to the nearest integer, with ties going to even. For example,
            // 35 dip at density 2.75 is 96.25 and gives 96 pixels.
            return Convert.ToInt32(dip * Density);
        }
    }
}
