using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviVan.v1 {
    /// <summary>
    /// Free-text time entry that parses its text on unfocus and raises TimeChangedEvent, unless the
    /// text is still the one it shows (re-parsing that would lose the half the picker holds).
    /// </summary>
    class TimeEntry : Entry {
        public event EventHandler<TimeChangedEventArgs> TimeChangedEvent;
        public TimeSpan? Time { get;private set; }
        string shown;

        public TimeEntry() {
            HorizontalOptions = LayoutOptions.FillAndExpand;
            this.Unfocused += TimeEntry_Unfocused;
        }

        private void TimeEntry_Unfocused(object sender, FocusEventArgs e) {
            if (this.Text == shown) return;
            ProcessTime();
            this.TimeChangedEvent?.Invoke(this, new TimeChangedEventArgs() { Time = this.Time });
        }

        /// <summary>
        /// This is the method that will set the time in the control
        /// </summary>
        /// <param name="time"></param>
        public void SetTime(TimeSpan? time) {
            this.Time = time;
            this.UpdateEntry();
        }

        /// <summary>
        /// Empty text or text that cannot be parsed clears Time, which clears the text.
        /// </summary>
        private void ProcessTime() {
            if (string.IsNullOrEmpty(this.Text)) {
                this.Time = null;
            } else {
                var s = this.Text.ToString();

                if (s.Contains(":")) {
                    // Parsing as a DateTime in the current culture accepts forms such as "3:15
                    // PM"; only the time of day is kept.
                    if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out DateTime t)) {
                        this.Time = t.TimeOfDay;
                    } else {
                        this.Time = null;
                    }
                } else {
                    if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal, out DateTime t)) {
                        this.Time = t.TimeOfDay;
                    } else {
                        this.Time = null;
                    }
                }
            }

            UpdateEntry();
        }

        private void UpdateEntry() {
            if (this.Time == null) {
                this.Text = shown = "";
                return;
            }
            var date = DateTime.Today.Add(this.Time.Value);
            // The AM/PM designator is removed from the pattern because a separate picker shows it,
            // so 15:00 shows as "3:00" and its PM stays with the picker.
            this.Text = shown = date.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Replace("t", "").Replace("T", ""), CultureInfo.CurrentCulture);
        }
    }

    public class TimeChangedEventArgs : EventArgs {
        public TimeSpan? Time { get; set; }
    }
}
