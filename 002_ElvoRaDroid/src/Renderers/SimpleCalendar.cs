/*
 * Draws a four-week fiscal calendar grid on an Android canvas for a Xamarin.Forms calendar view,
 * with one row per item, and reports taps on item names. Each draw locates the fiscal week
 * containing Date in FiscalWeeks and takes the three weeks after it. It then draws a header of
 * week numbers, start dates and day abbreviations, and hands each item to SimpleCalendarRow to
 * fill its day cells. OnElementChanged and OnElementPropertyChanged copy FiscalWeeks, Items, Date
 * and the click callback from the Forms element and request a redraw. The header, the body and the
 * touch handler all derive their geometry from the same five-column split of GetWidth.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DORLALIA.Services.Foundation.Base.Fiscal;
using ElvoRa.Controls;
using ElvoRa.Droid.Renderers;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(SimpleCalendarView), typeof(SimpleCalendar))]
namespace ElvoRa.Droid.Renderers
{
    public class SimpleCalendar : ViewRenderer<SimpleCalendarView, View>
    {
        /// <summary>
        /// Pixel inset applied on the left and top of the grid, and on both sides in GetWidth.
        /// </summary>
        private const int margin = 25;
        /// <summary>
        /// week1 to week4 are rewritten by SetWeeks on every draw and hold four consecutive weeks
        /// taken from FiscalWeeks.
        /// </summary>
        private FiscalWeek week1;
        private FiscalWeek week2;
        private FiscalWeek week3;
        private FiscalWeek week4;
        /// <summary>
        /// These four values are filled from the Forms element in OnElementChanged and
        /// OnElementPropertyChanged.
        /// </summary>
        public IEnumerable<FiscalWeek> FiscalWeeks { get; set; }
        public IEnumerable<SimpleCalendarItem> Items { get; set; }
        public DateTime Date { get; set; }
        public Action<SimpleCalendarItem> ItemClickedAction { get; set; }
        /// <summary>
        /// The renderer asks for a fixed 500 by 500 px layout. SetWillNotDraw(false) is required
        /// because Android skips OnDraw for a ViewGroup unless it is cleared.
        /// </summary>
        public SimpleCalendar(Context context) : base(context)
        {
            SetWillNotDraw(false);
            SetBackgroundColor(Android.Graphics.Color.White);
            LayoutParameters = new ViewGroup.LayoutParams(500, 500);
            SetMinimumHeight(500);
            SetMinimumWidth(500);

            if (FiscalWeeks != null)
            {
                Invalidate();
            }
        }
        /// <summary>
        /// Forwards a tapped item to the element's callback, and does nothing when no callback was
        /// set.
        /// </summary>
        private void ItemClicked(SimpleCalendarItem item)
        {
            ItemClickedAction?.Invoke(item);
        }
        /// <summary>
        /// Returns true only when week1 to week4 were all assigned. week1 is the week that contains
        /// Date, and the other three are the entries at the next three positions in FiscalWeeks. If
        /// fewer than three weeks follow, ElementAt throws, the catch returns false and OnDraw
        /// draws nothing. For example, with 10 weeks and Date in the week at index 7, ElementAt(10)
        /// throws.
        /// </summary>
        private bool SetWeeks()
        {
            if (FiscalWeeks != null && FiscalWeeks.Count() > 0)
            {
                if (Date != default(DateTime))
                {
                    try
                    {
                        week1 = GetFiscalWeekFromDate(Date);
                        if (week1 == null)
                            return false;
                        int index = FiscalWeeks.IndexOf(week1);
                        week2 = FiscalWeeks.ElementAt(index + 1);
                        week3 = FiscalWeeks.ElementAt(index + 2);
                        week4 = FiscalWeeks.ElementAt(index + 3);
                        return true;
                    }
                    catch { return false; }
                }
            }
            return false;
        }
        /// <summary>
        /// Both week ends are inclusive and the first matching week wins. Count() and ElementAt
        /// re-enumerate FiscalWeeks on each pass, and null means no week covers the date.
        /// </summary>
        private FiscalWeek GetFiscalWeekFromDate(DateTime date)
        {
            for(int i = 0; i < FiscalWeeks.Count(); i++)
            {
                FiscalWeek fiscal_week = FiscalWeeks.ElementAt(i);
                if(date >= fiscal_week.WeekStartingDate && date <= fiscal_week.WeekEndingDate)
                {
                    return fiscal_week;
                }
            }
            return null;
        }
        /// <summary>
        /// The native control is a blank View created once; all drawing happens in this renderer's
        /// own OnDraw.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<SimpleCalendarView> e)
        {
            base.OnElementChanged(e);

            if (Control == null)
            {
                View view = new View(this.Context);
                SetNativeControl(view);
                Invalidate();
            }

            // Takes every bound value from the new element so that the first draw has data without
            // waiting for property-change events.
            if (e.NewElement != null)
            {
                ItemClickedAction = e.NewElement.ItemClickedCallback;
                FiscalWeeks = e.NewElement.FiscalWeeks;
                Items = e.NewElement.Items;
                Date = e.NewElement.Date;
                Invalidate();
            }
        }
        /// <summary>
        /// Each of the three tracked properties replaces its copy and triggers a full redraw.
        /// Changes to other properties are ignored here.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == SimpleCalendarView.FiscalWeeksProperty.PropertyName)
            {
                FiscalWeeks = (sender as SimpleCalendarView).FiscalWeeks;
                Invalidate();
            }
            if (e.PropertyName == SimpleCalendarView.ItemsProperty.PropertyName)
            {
                Items = (sender as SimpleCalendarView).Items;
                Invalidate();
            }
            if (e.PropertyName == SimpleCalendarView.DateProperty.PropertyName)
            {
                Date = (sender as SimpleCalendarView).Date;
                Invalidate();
            }
        }
        /// <summary>
        /// Drawable width after removing the margin on both sides. For example, a 1080 px view
        /// gives 1030.
        /// </summary>
        private int GetWidth()
        {
            return Width - (2 * margin);
        }
        /// <summary>
        /// Asks for 500 px in each direction. An exact spec overrides this value, and an at-most
        /// spec caps it.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var width = ResolveSizeAndState(500, widthMeasureSpec, 0);
            var height = ResolveSizeAndState(500, heightMeasureSpec, 0);

            SetMeasuredDimension(width, height);

            base.OnMeasure(width, height);
        }
        /// <summary>
        /// Draws nothing until SetWeeks succeeds. The paint starts in stroke style for the grid
        /// lines, and the body is skipped when there are no items.
        /// </summary>
        protected override void OnDraw(Canvas g)
        {
            base.OnDraw(g);

            if (!SetWeeks())
                return;

            Paint p = new Paint { Color = Color.Black, StrokeWidth = 1f, TextSize = 18f };
            p.SetStyle(Paint.Style.Stroke);

            DrawHeader(g, p);

            if (Items != null && Items.Count() > 0)
                DrawBody(g, p);
        }
        private void DrawHeader(Canvas g, Paint paint)
        {
            // The width is split into 5 equal columns: one for names and four for weeks. A week
            // column is then split into 7 day cells, and a row is as tall as a day cell is wide.
            // For example, GetWidth 1030 gives columnWidth 206, cellWidth 29 and rowHeight 29.
            // Integer division means the 28 day cells (812 px) are a little narrower than the four
            // week columns (824 px).
            int columnWidth = GetWidth() / 5;
            int cellWidth = columnWidth / 7;
            int rowHeight = cellWidth;
            int width = columnWidth;

            // The header starts one column to the right, because the first column holds item
            // names. Row 0 holds the week titles.
            Rect week1_rect = GetRect(margin + width, margin, columnWidth, rowHeight);
            Rect week2_rect = GetRect(columnWidth + margin + width, margin, columnWidth, rowHeight);
            Rect week3_rect = GetRect(columnWidth * 2 + margin + width, margin, columnWidth, rowHeight);
            Rect week4_rect = GetRect(columnWidth * 3 + margin + width, margin, columnWidth, rowHeight);

            // Row 1 holds each week's starting date, in the same four columns as row 0.
            Rect week1_start_rect = GetRect(margin + width, margin + rowHeight, columnWidth, rowHeight);
            Rect week2_start_rect = GetRect(columnWidth + margin + width, margin + rowHeight, columnWidth, rowHeight);
            Rect week3_start_rect = GetRect(columnWidth * 2 + margin + width, margin + rowHeight, columnWidth, rowHeight);
            Rect week4_start_rect = GetRect(columnWidth * 3 + margin + width, margin + rowHeight, columnWidth, rowHeight);

            // Row 2 holds 28 day cells, seven per week, packed side by side from the start of the
            // week area.
            Rect sun_week1_rect = GetRect(margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect mon_week1_rect = GetRect(cellWidth + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect tue_week1_rect = GetRect(cellWidth * 2 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect wed_week1_rect = GetRect(cellWidth * 3 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect thu_week1_rect = GetRect(cellWidth * 4 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect fri_week1_rect = GetRect(cellWidth * 5 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect sat_week1_rect = GetRect(cellWidth * 6 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);

            Rect sun_week2_rect = GetRect(cellWidth * 7 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect mon_week2_rect = GetRect(cellWidth * 8 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect tue_week2_rect = GetRect(cellWidth * 9 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect wed_week2_rect = GetRect(cellWidth * 10 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect thu_week2_rect = GetRect(cellWidth * 11 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect fri_week2_rect = GetRect(cellWidth * 12 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect sat_week2_rect = GetRect(cellWidth * 13 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);

            Rect sun_week3_rect = GetRect(cellWidth * 14 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect mon_week3_rect = GetRect(cellWidth * 15 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect tue_week3_rect = GetRect(cellWidth * 16 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect wed_week3_rect = GetRect(cellWidth * 17 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect thu_week3_rect = GetRect(cellWidth * 18 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect fri_week3_rect = GetRect(cellWidth * 19 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect sat_week3_rect = GetRect(cellWidth * 20 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);

            Rect sun_week4_rect = GetRect(cellWidth * 21 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect mon_week4_rect = GetRect(cellWidth * 22 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect tue_week4_rect = GetRect(cellWidth * 23 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect wed_week4_rect = GetRect(cellWidth * 24 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect thu_week4_rect = GetRect(cellWidth * 25 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect fri_week4_rect = GetRect(cellWidth * 26 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);
            Rect sat_week4_rect = GetRect(cellWidth * 27 + margin + width, margin + rowHeight * 2, cellWidth, rowHeight);

            // All cells are outlined first, while the paint is still in stroke style.
            g.DrawRect(week1_rect, paint);
            g.DrawRect(week2_rect, paint);
            g.DrawRect(week3_rect, paint);
            g.DrawRect(week4_rect, paint);

            g.DrawRect(week1_start_rect, paint);
            g.DrawRect(week2_start_rect, paint);
            g.DrawRect(week3_start_rect, paint);
            g.DrawRect(week4_start_rect, paint);

            g.DrawRect(sun_week1_rect, paint);
            g.DrawRect(mon_week1_rect, paint);
            g.DrawRect(tue_week1_rect, paint);
            g.DrawRect(wed_week1_rect, paint);
            g.DrawRect(thu_week1_rect, paint);
            g.DrawRect(fri_week1_rect, paint);
            g.DrawRect(sat_week1_rect, paint);

            g.DrawRect(sun_week2_rect, paint);
            g.DrawRect(mon_week2_rect, paint);
            g.DrawRect(tue_week2_rect, paint);
            g.DrawRect(wed_week2_rect, paint);
            g.DrawRect(thu_week2_rect, paint);
            g.DrawRect(fri_week2_rect, paint);
            g.DrawRect(sat_week2_rect, paint);

            g.DrawRect(sun_week3_rect, paint);
            g.DrawRect(mon_week3_rect, paint);
            g.DrawRect(tue_week3_rect, paint);
            g.DrawRect(wed_week3_rect, paint);
            g.DrawRect(thu_week3_rect, paint);
            g.DrawRect(fri_week3_rect, paint);
            g.DrawRect(sat_week3_rect, paint);

            g.DrawRect(sun_week4_rect, paint);
            g.DrawRect(mon_week4_rect, paint);
            g.DrawRect(tue_week4_rect, paint);
            g.DrawRect(wed_week4_rect, paint);
            g.DrawRect(thu_week4_rect, paint);
            g.DrawRect(fri_week4_rect, paint);
            g.DrawRect(sat_week4_rect, paint);

            // Switches to fill so that text is drawn solid. This paint object is the one OnDraw
            // created and later passes to DrawBody.
            paint.SetStyle(Paint.Style.Fill);
            DrawText(g, "Week " + week1.Week, week1_rect, paint);
            DrawText(g, "Week " + week2.Week, week2_rect, paint);
            DrawText(g, "Week " + week3.Week, week3_rect, paint);
            DrawText(g, "Week " + week4.Week, week4_rect, paint);

            // The date format gives the abbreviated day name, the two-digit month number, the day
            // of the month and the four-digit year.
            DrawText(g, week1.WeekStartingDate.ToString("ddd, MM d, yyyy"), week1_start_rect, paint);
            DrawText(g, week2.WeekStartingDate.ToString("ddd, MM d, yyyy"), week2_start_rect, paint);
            DrawText(g, week3.WeekStartingDate.ToString("ddd, MM d, yyyy"), week3_start_rect, paint);
            DrawText(g, week4.WeekStartingDate.ToString("ddd, MM d, yyyy"), week4_start_rect, paint);

            // The seven abbreviations are computed from week1 only and written into all four
            // weeks' day cells.
            var dates = GetDates(week1);
            DrawText(g, dates[0], sun_week1_rect, paint);
            DrawText(g, dates[1], mon_week1_rect, paint);
            DrawText(g, dates[2], tue_week1_rect, paint);
            DrawText(g, dates[3], wed_week1_rect, paint);
            DrawText(g, dates[4], thu_week1_rect, paint);
            DrawText(g, dates[5], fri_week1_rect, paint);
            DrawText(g, dates[6], sat_week1_rect, paint);

            DrawText(g, dates[0], sun_week2_rect, paint);
            DrawText(g, dates[1], mon_week2_rect, paint);
            DrawText(g, dates[2], tue_week2_rect, paint);
            DrawText(g, dates[3], wed_week2_rect, paint);
            DrawText(g, dates[4], thu_week2_rect, paint);
            DrawText(g, dates[5], fri_week2_rect, paint);
            DrawText(g, dates[6], sat_week2_rect, paint);

            DrawText(g, dates[0], sun_week3_rect, paint);
            DrawText(g, dates[1], mon_week3_rect, paint);
            DrawText(g, dates[2], tue_week3_rect, paint);
            DrawText(g, dates[3], wed_week3_rect, paint);
            DrawText(g, dates[4], thu_week3_rect, paint);
            DrawText(g, dates[5], fri_week3_rect, paint);
            DrawText(g, dates[6], sat_week3_rect, paint);

            DrawText(g, dates[0], sun_week4_rect, paint);
            DrawText(g, dates[1], mon_week4_rect, paint);
            DrawText(g, dates[2], tue_week4_rect, paint);
            DrawText(g, dates[3], wed_week4_rect, paint);
            DrawText(g, dates[4], thu_week4_rect, paint);
            DrawText(g, dates[5], fri_week4_rect, paint);
            DrawText(g, dates[6], sat_week4_rect, paint);
        }
        /// <summary>
        /// Items are drawn one row each, starting below the three header rows. For example, with
        /// rowHeight 29, yOffset starts at 25 + 87 = 112, and after four items it is 228. That
        /// final yOffset and GetWidth are then written into this view's layout parameters.
        /// </summary>
        private void DrawBody(Canvas g, Paint paint)
        {
            int columnWidth = GetWidth() / 5;
            int cellWidth = columnWidth / 7;
            int rowHeight = cellWidth;

            int xOffset = margin;
            int yOffset = margin + rowHeight * 3;

            for(int i = 0; i < Items.Count(); i++)
            {
                // Each row measures its day positions from week1, so item dates map onto the 28
                // cells counted from that week's start.
                SimpleCalendarRow row = new SimpleCalendarRow(Items.ElementAt(i), week1, columnWidth, cellWidth, rowHeight);
                row.Draw(g, xOffset, yOffset);
                yOffset += rowHeight;
            }

            var LayoutParams = base.LayoutParameters;
            LayoutParams.Height = yOffset;
            LayoutParams.Width = GetWidth();
        }
        /// <summary>
        /// Only a Down event runs the hit test. Every other action returns true.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if(e.Action == MotionEventActions.Down)
            {
                if (Items == null)
                    return false;

                float x = e.GetX();
                float y = e.GetY();

                // cellWidth doubles as the row height here, matching DrawBody, where rowHeight
                // equals cellWidth.
                int columnWidth = GetWidth() / 5;
                int cellWidth = columnWidth / 7;

                // Only the name column, from margin to margin + columnWidth, is a hit area. Taps
                // on day cells are not reported.
                int startx = margin;
                int endx = margin + columnWidth;

                int starty = margin + cellWidth * 3;
                int endy = starty + Items.Count() * cellWidth;

                if (x < startx || x > endx)
                    return false;

                if (y < starty || y > endy)
                    return false;

                // Picks the row whose band contains y. A y exactly on a shared boundary matches
                // the upper row. For example, with cellWidth 29 and starty 112, y = 150 falls in
                // 141 to 170 and selects item 1.
                for (int i = 0; i < Items.Count(); i++)
                {
                    if (y >= starty + i * cellWidth)
                    {
                        if (y <= starty + i * cellWidth + cellWidth)
                        {
                            ItemClicked(Items.ElementAt(i));
                            return true;
                        }
                    }
                }
                return true;
            }
            return true;
        }
        /// <summary>
        /// Keeps the first two characters of each abbreviated day name in the current culture. For
        /// example, in an English culture "Sun" becomes "Su". Index 0 is the week's starting day.
        /// </summary>
        private string[] GetDates(FiscalWeek week)
        {
            string[] dates = new string[7];
            for(int i = 0; i < 7; i++)
            {
                dates[i] = new string(week.WeekStartingDate.AddDays(i).ToString("ddd").Take(2).ToArray());
            }
            return dates;
        }
        /// <summary>
        /// Centres the text horizontally within the bounds, and places its baseline one measured
        /// text height below the top. For example, bounds 206 px wide and text 80 px wide put the
        /// text 63 px in from the left.
        /// </summary>
        private void DrawText(Canvas g, string text, Rect bounds, Paint paint)
        {
            Rect r = GetTextSize(text, bounds.Width(), 15, null);
            int left = ((bounds.Left) + ((bounds.Width() - r.Width()) / 2));
            g.DrawText(text, left, bounds.Top + r.Height(), paint);
        }
        /// <summary>
        /// Measures the text with an off-screen TextView at the given pixel size, limited to the
        /// given width, with no height limit. The size comes back as a Rect at the origin.
        /// </summary>
        private Rect GetTextSize(string text, double width, double fontSize, string fontName = null)
        {
            var tv = new TextView(global::Android.App.Application.Context);
            tv.Typeface = GetTypeface(fontName);
            tv.SetText(text, TextView.BufferType.Normal);
            tv.SetTextSize(Android.Util.ComplexUnitType.Px, (float)fontSize);
            var widthMeasuredSpec = View.MeasureSpec.MakeMeasureSpec((int)width, MeasureSpecMode.AtMost);
            var heightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            tv.Measure(widthMeasuredSpec, heightMeasureSpec);
            return GetRect(0, 0, tv.MeasuredWidth, tv.MeasuredHeight);
        }
        /// <summary>
        /// A null name gives the default typeface. Otherwise the font is created by family name in
        /// normal style.
        /// </summary>
        private static Typeface GetTypeface(string fontName)
        {
            return fontName == null ? Typeface.Default : Typeface.Create(fontName, TypefaceStyle.Normal);
        }
        /// <summary>
        /// Adds the rect's Right and Bottom to its Left and Top, so those fields are read as a
        /// width and a height.
        /// </summary>
        private Rect GetRect(Rect rect)
        {
            int left = rect.Left;
            int top = rect.Top;
            int right = left + rect.Right;
            int bottom = top + rect.Bottom;
            return new Rect(left, top, right, bottom);
        }
        /// <summary>
        /// Turns a position and a size into Android's left, top, right, bottom form.
        /// </summary>
        private Rect GetRect(int x, int y, int width, int height)
        {
            int left = 0 + x;
            int top = 0 + y;
            int right = left + width;
            int bottom = top + height;
            return new Rect(left, top, right, bottom);
        }
    }
}
