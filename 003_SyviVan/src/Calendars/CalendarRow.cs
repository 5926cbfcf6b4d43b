/*
 * A Xamarin.Forms view that only holds a string array passed to its constructor and requests a
 * one-by-one size.
 */
using Xamarin.Forms;

namespace SyviVan.Calendars
{
    public class CalendarRow : View
    {
        public string[] Colors { get; private set; }

        public CalendarRow(string[] colors)
        {
            WidthRequest = 1;
            HeightRequest = 1;

            Colors = colors;
        }
    }
}
