/*
 * Drives SyviVan.v1.TimeSelector through its children, a TimeEntry and, in 12-hour cultures, an
 * AMPM picker, and checks Time, the entry's text and the TimeSelected events. Each test sets the
 * culture first, because the culture decides whether the picker is created and how text is parsed
 * and shown.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xunit;
using SyviVan.v1;

namespace SyviVan.Tests
{
    public class V1Tests
    {
        /// <summary>
        /// Builds a selector and records each TimeSelected time in order; Children[1] exists only
        /// in 12-hour cultures, so the picker is null otherwise.
        /// </summary>
        static (TimeSelector ts, TimeEntry entry, AMPM picker, List<TimeSpan?> selected) Make()
        {
            var ts = new TimeSelector();
            var selected = new List<TimeSpan?>();
            ts.TimeSelected += (s, e) => selected.Add(e.Time);
            return (ts, (TimeEntry)ts.Children[0], ts.Children.Count > 1 ? (AMPM)ts.Children[1] : null, selected);
        }

        [Fact]
        public void Typing_a_time_and_switching_to_PM_sets_Time_and_raises_TimeSelected()
        {
            Ui.Culture("en-US");
            var (ts, entry, picker, selected) = Make();

            // Typing 3:30 and leaving raises TimeSelected with 3:30; choosing index 1, PM, then
            // adds 12 hours to give 15:30.
            Ui.Type(entry, "3:30");
            picker.SelectedIndex = 1;

            Assert.Equal(TimeSpan.Parse("15:30"), ts.Time);
            Assert.Equal(new TimeSpan?[] { TimeSpan.Parse("3:30"), TimeSpan.Parse("15:30") }, selected);
            Assert.StartsWith("3:30", entry.Text);
        }

        [Fact]
        public void A_24_hour_culture_shows_the_entry_only_and_keeps_the_hour()
        {
            Ui.Culture("de-DE");
            var (ts, entry, picker, _) = Make();

            Ui.Type(entry, "15:30");
            Assert.Null(picker);
            Assert.Equal((TimeSpan.Parse("15:30"), "15:30"), (ts.Time, entry.Text));
        }

        [Theory]
        [InlineData("15:30", "3:30", 1)]  // an hour of 12 or more selects PM and shows the 12-hour part
        [InlineData("0:15", "12:15", 0)]
        public void Typed_time_sets_the_picker_and_survives_focus_and_leaving_unchanged(string typed, string shown, int half)
        {
            Ui.Culture("en-US");
            var (ts, entry, picker, _) = Make();
            Ui.Type(entry, typed);
            var time = ts.Time;

            // Focusing and leaving without typing must change neither Time nor the picker.
            Ui.Type(entry);
            Assert.Equal((time, half), (ts.Time, picker.SelectedIndex));
            Assert.Equal(DateTime.Parse(typed).TimeOfDay, ts.Time);
            // Trailing plain or narrow no-break spaces are trimmed before comparing, so for 0:15
            // the entry must show 12:15 with AM selected.
            Assert.Equal(shown, entry.Text.TrimEnd('\u202F', ' '));
        }

        [Theory]
        [InlineData("soon")]
        [InlineData("")]
        public void Unparseable_or_empty_text_clears_Time_and_AMPM_without_a_time_does_nothing(string typed)
        {
            Ui.Culture("en-US");
            var (ts, entry, picker, selected) = Make();
            ts.Time = TimeSpan.Parse("9:00");
            var shown = entry.Text;

            Ui.Type(entry, typed);
            // With Time cleared, choosing PM must not set a time or raise an event, so the only
            // recorded time is the null from clearing.
            picker.SelectedIndex = 1;
            Assert.Equal((null, ""), (ts.Time, entry.Text));
            Assert.Equal(new TimeSpan?[] { null }, selected);
            Ui.Type(entry, shown);  // the text shown before is parsed again
            Assert.Equal(TimeSpan.Parse("9:00"), ts.Time);
        }

        [Fact]
        public void Bound_Time_goes_both_ways()
        {
            Ui.Culture("en-US");
            var (ts, entry, picker, _) = Make();
            var vm = new Vm { Start = TimeSpan.Parse("14:00") };
            ts.SetBinding(TimeSelector.TimeProperty, "Start");
            ts.BindingContext = vm;
            // The bound 14:00 shows as 2:00 with PM; choosing AM then writes 2:00 back to the view
            // model.
            Assert.Equal(("2:00", 1), (entry.Text.TrimEnd('\u202F', ' '), picker.SelectedIndex));

            picker.SelectedIndex = 0;
            Assert.Equal(TimeSpan.Parse("2:00"), vm.Start);
        }
    }
}
