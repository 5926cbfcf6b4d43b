/*
 * Pairs a TimeEntry field with an AMPM picker, shown only in 12-hour cultures, and keeps the full
 * 24-hour value in a two-way Time property. In 12-hour mode the field shows the time within the
 * selected half, so a typed 15:00 selects PM and is redrawn as 3:00. Choosing a half shifts Time
 * by 12 hours. Both user paths raise TimeSelected; setting Time in code only redraws the children
 * through UpdateTime.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviVan.v1 {
    public class TimeSelector : StackLayout {
        public static readonly BindableProperty TimeProperty = BindableProperty.Create("Time", typeof(TimeSpan?), typeof(TimeSelector), null, BindingMode.TwoWay, null,
            propertyChanged: TimeChanged);

        public event EventHandler<TimeChangedEventArgs> TimeSelected;
        private readonly TimeEntry timePicker;
        private readonly AMPM ampm;
        private AmPm tod;

        public TimeSpan? Time {
            get => (TimeSpan?)GetValue(TimeProperty);
            set => SetValue(TimeProperty, value);
        }

        private readonly bool _24h = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Contains("H");

        public TimeSelector() {
            timePicker = new TimeEntry();
            ampm = new AMPM();

            timePicker.TimeChangedEvent += TimePicker_TimeChangedEvent;
            ampm.AMPMChanged += Ampm_AMPMChanged;

            tod = ampm.TimeOfDay;

            this.Orientation = StackOrientation.Horizontal;
            this.Spacing = 0;
            this.Children.Add(timePicker);
            if (!_24h) {
                this.Children.Add(ampm);
            }
        }

        /// <summary>
        /// Does nothing until a Time exists. Example: 09:30 with PM chosen becomes 21:30, and 21:30
        /// with AM becomes 09:30. The new Time redraws both children through UpdateTime, whose
        /// SetAMPM call raises no event, so this handler is not re-entered.
        /// </summary>
        private void Ampm_AMPMChanged(object sender, AMPMEventArgs e) {
            if (this.Time == null) {
                return;
            }
            tod = e.AMPM;

            if (tod == AmPm.AM) {
                if (this.Time.Value.TotalHours >= 12) {
                    this.Time = this.Time.Value.Subtract(TimeSpan.FromHours(12));
                }
            } else {
                if (this.Time.Value.TotalHours < 12) {
                    this.Time = this.Time.Value.Add(TimeSpan.FromHours(12));
                }
            }
            TimeSelected?.Invoke(this, new TimeChangedEventArgs() { Time = this.Time });
        }

        /// <summary>
        /// Null and 24-hour values go straight to Time. Otherwise the half is set on the picker
        /// silently and Time keeps the full value, e.g. 15:00 stays 15:00 while the field shows
        /// 3:00.
        /// </summary>
        private void TimePicker_TimeChangedEvent(object sender, TimeChangedEventArgs e) {
            if (e.Time == null || _24h) {
                this.Time = e.Time;
            } else {
                if (e.Time.Value.TotalHours >= 12) {
                    ampm.SetAMPM(AmPm.PM);
                    this.Time = e.Time.Value;
                    this.timePicker.SetTime(e.Time.Value.Subtract(TimeSpan.FromHours(12)));
                } else {
                    ampm.SetAMPM(AmPm.AM);
                    this.Time = e.Time.Value;
                }
            }
            TimeSelected?.Invoke(this, new TimeChangedEventArgs() { Time = this.Time });
        }

        /// <summary>
        /// This will cause an update from your code
        /// This will trigger if you update the time in code.
        /// </summary>
        public void UpdateTime() {
            if (this.Time == null || _24h) {
                timePicker.SetTime(this.Time);
            } else {
                if (this.Time.Value.TotalHours >= 12) {
                    ampm.SetAMPM(AmPm.PM);
                    timePicker.SetTime(this.Time.Value.Subtract(TimeSpan.FromHours(12)));
                } else {
                    ampm.SetAMPM(AmPm.AM);
                    timePicker.SetTime(this.Time);
                }
            }
        }

        private static void TimeChanged(BindableObject bindable, object oldValue, object newValue) {
            if (bindable is TimeSelector ts) {
                ts.UpdateTime();
            }
        }
    }
}
