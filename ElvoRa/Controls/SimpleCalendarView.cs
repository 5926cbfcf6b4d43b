using System;
using System.Collections.Generic;
using DORLALIA.Services.Foundation.Base.Fiscal;
using Xamarin.Forms;

namespace ElvoRa.Controls
{
    /// <summary>
    /// A four-week fiscal calendar from the week holding Date, with one row per item; a tap on an
    /// item's name calls ItemClickedCallback.
    /// </summary>
    public class SimpleCalendarView : View
    {
        public static readonly BindableProperty FiscalWeeksProperty =
            BindableProperty.Create(nameof(FiscalWeeks), typeof(IEnumerable<FiscalWeek>), typeof(SimpleCalendarView));

        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create(nameof(Items), typeof(IEnumerable<SimpleCalendarItem>), typeof(SimpleCalendarView));

        public static readonly BindableProperty DateProperty =
            BindableProperty.Create(nameof(Date), typeof(DateTime), typeof(SimpleCalendarView), default(DateTime));

        public IEnumerable<FiscalWeek> FiscalWeeks
        {
            get => (IEnumerable<FiscalWeek>)GetValue(FiscalWeeksProperty);
            set => SetValue(FiscalWeeksProperty, value);
        }

        public IEnumerable<SimpleCalendarItem> Items
        {
            get => (IEnumerable<SimpleCalendarItem>)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        public DateTime Date
        {
            get => (DateTime)GetValue(DateProperty);
            set => SetValue(DateProperty, value);
        }

        /// <summary>
        /// Read by the renderer when it attaches, so it is set before the view is shown.
        /// </summary>
        public Action<SimpleCalendarItem> ItemClickedCallback { get; set; }
    }
}
