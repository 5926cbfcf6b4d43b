/*
 * Draws one item row of the calendar: the item name, 28 outlined day cells, and a filled cell for
 * each of the item's dates. Each date becomes a whole-day offset from the starting date of the
 * first displayed week, and the fill for that date is placed that many cells to the right of the
 * name column.
 */
using System;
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

namespace ElvoRa.Droid.Renderers
{
    public class SimpleCalendarRow
    {
        /// <summary>
        /// Whole-day offsets of the item's dates from CurrentWeek's start, in the same order as
        /// Item.Dates.
        /// </summary>
        private int[] indexes;
        private int nameWidth;
        private int cellWidth;
        private int height;
        public SimpleCalendarItem Item { get; set; }
        public FiscalWeek CurrentWeek { get; set; }
        public SimpleCalendarRow(SimpleCalendarItem item, FiscalWeek currentWeek, int nameWidth, int cellWidth, int height)
        {
            Item = item;
            CurrentWeek = currentWeek;

            this.nameWidth = nameWidth;
            this.cellWidth = cellWidth;
            this.height = height;
            SetIndexes();
        }
        /// <summary>
        /// Convert.ToInt32 rounds the fractional day difference to the nearest whole number. For
        /// example, a date nine days after the week start gives 9, which is the second cell of the
        /// second week.
        /// </summary>
        private void SetIndexes()
        {
            indexes = new int[Item.Dates.Count()];
            for (int i = 0; i < Item.Dates.Count(); i++)
            {
                var diff = Item.Dates.ElementAt(i).Subtract(CurrentWeek.WeekStartingDate).TotalDays;
                indexes[i] = Convert.ToInt32(diff);
            }
        }
        /// <summary>
        /// The name is drawn in 24 px bold, 20 px in from x, with its baseline on the row's bottom
        /// edge.
        /// </summary>
        public void Draw(Canvas g, int x, int y)
        {
            int width_counter = x;
            Paint p = new Paint { Color = Android.Graphics.Color.Black, StrokeWidth = 1f, TextSize = 18f };
            p.SetStyle(Paint.Style.Fill);
            p.SetTypeface(Typeface.DefaultBold);
            p.TextSize = 24;

            Rect nameRect = GetRect(x, y, nameWidth, height);
            g.DrawText(Item.Name, x + 20, y + height, p);

            p.SetStyle(Paint.Style.Stroke);
            width_counter += nameWidth;
            // The 28 outlines cover four weeks of seven days, matching the header's day cells.
            for(int i = 0; i < 28; i++)
            {
                Rect cellRect = GetRect(width_counter, y, cellWidth, height);
                g.DrawRect(cellRect, p);
                width_counter += cellWidth;
            }

            p.SetStyle(Paint.Style.Fill);
            p.Color = new Color(16, 14, 158);
            // Fills are one pixel narrower than a cell. Offsets below 0 or above 27 land outside
            // the outlined cells.
            for (int i = 0; i < indexes.Count(); i++)
            {
                Rect cellRect = GetRect(x + nameWidth + (cellWidth * indexes[i]), y, cellWidth - 1, height);
                g.DrawRect(cellRect, p);
            }
        }
        /// <summary>
        /// Reads Right and Bottom as a width and a height added to Left and Top.
        /// </summary>
        private Rect GetRect(Rect rect)
        {
            int left = rect.Left;
            int top = rect.Top;
            int right = left + rect.Right;
            int bottom = top + rect.Bottom;
            return new Rect(left, top, right, bottom);
        }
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
