/*
 * Tests SyviVan.V2.TimeSelector, where focus opens a TimeSelectorControl dialog that is added to
 * the enclosing AbsoluteLayout. Make places the selector inside a StackLayout on such a page and
 * records TimeSelected times. Open focuses and then leaves the selector, and Dialog picks the
 * dialog's parts out of its grid by position. The tests cover clamping when a field is left, the
 * limits of the plus and minus buttons, turning 12-hour fields into Time on Save, binding, and
 * layout width.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xunit;
using SyviVan.V2;

namespace SyviVan.Tests
{
    public class V2Tests
    {
        /// <summary>The dialog's parts, in the order BuildControl adds them to its grid.</summary>
        class Dialog
        {
            public TimeSelectorControl Control;
            public Grid Grid;
            public Button HourUp, HourDown, MinuteUp, MinuteDown, Save, Cancel;
            public Entry Hour, Minute;
            public Picker Half;

            public Dialog(View v)
            {
                Control = Assert.IsType<TimeSelectorControl>(v);
                // The control's content is a Frame whose content is the grid holding every part.
                Grid = (Grid)((Frame)Control.Content).Content;
                var c = Grid.Children;
                (HourUp, Hour, HourDown, MinuteUp, Minute, MinuteDown) =
                    ((Button)c[0], (Entry)c[1], (Button)c[2], (Button)c[3], (Entry)c[4], (Button)c[5]);
                // Positions 0 to 5 are fixed, while position 6 is a Picker only in 12-hour
                // cultures, so Half is null otherwise and the Save and Cancel stack is taken from
                // the last child.
                Half = c[6] as Picker;
                var buttons = ((StackLayout)c[c.Count - 1]).Children;
                (Save, Cancel) = ((Button)buttons[0], (Button)buttons[1]);
            }
        }

        static (AbsoluteLayout page, TimeSelector ts, List<TimeSpan?> selected) Make(string time)
        {
            var ts = new TimeSelector { Time = time == null ? null : TimeSpan.Parse(time) };
            // The dialog is expected among the AbsoluteLayout's children rather than the
            // StackLayout's, so it goes to the page above the selector's direct parent.
            var page = new AbsoluteLayout { Children = { new StackLayout { Children = { ts } } } };
            var selected = new List<TimeSpan?>();
            ts.TimeSelected += (s, e) => selected.Add(e.Time);
            return (page, ts, selected);
        }

        static Dialog Open(AbsoluteLayout page, TimeSelector ts)
        {
            Ui.Focus(ts);
            Ui.Leave(ts);  // the platform's answer to the Unfocus() the selector asks for
            // The dialog is the page's second child, and Save and Cancel remove it again.
            Assert.Equal(2, page.Children.Count);
            return new Dialog(page.Children[1]);
        }

        [Fact]
        public void Dialog_edits_hours_and_minutes_Save_sets_Time_Cancel_keeps_it()
        {
            Ui.Culture("en-US");
            var (page, ts, selected) = Make("14:05");
            // en-US shows 14:05 as 2:05 followed by a narrow no-break space and PM.
            Assert.Equal("2:05\u202FPM", ts.Text);

            var d = Open(page, ts);
            // The dialog opens on 2, 05 and PM at index 1; one click of HourUp and one of
            // MinuteDown give 3 and 04.
            Assert.Equal(("2", "05", 1), (d.Hour.Text, d.Minute.Text, d.Half.SelectedIndex));
            Ui.Click(d.HourUp);
            Ui.Click(d.MinuteDown);
            Assert.Equal(("3", "04"), (d.Hour.Text, d.Minute.Text));
            // Typing 30 replaces the stepped minute, so Save gives 3:30 PM, that is 15:30, raises
            // one TimeSelected and closes the dialog.
            Ui.Type(d.Minute, "30");
            Ui.Click(d.Save);
            Assert.Equal((TimeSpan.Parse("15:30"), "3:30\u202FPM"), (ts.Time, ts.Text));
            Assert.Equal(new TimeSpan?[] { TimeSpan.Parse("15:30") }, selected);
            Assert.Single(page.Children);

            d = Open(page, ts);
            // HourDown and the switch to AM change only the dialog; Cancel keeps 15:30, raises
            // nothing and closes it.
            Ui.Click(d.HourDown);
            d.Half.SelectedIndex = 0;
            Ui.Click(d.Cancel);
            Assert.Equal(TimeSpan.Parse("15:30"), ts.Time);
            Assert.Single(selected);
            Assert.Single(page.Children);
        }

        [Fact]
        public void Bound_Time_takes_the_saved_time_back_and_keeps_following_the_view_model()
        {
            Ui.Culture("de-DE");
            var (page, ts, _) = Make(null);
            var vm = new Vm { Start = TimeSpan.Parse("9:00") };
            ts.SetBinding(TimeSelector.TimeProperty, "Start");
            ts.BindingContext = vm;
            // de-DE pads the hour to two digits.
            Assert.Equal("09:00", ts.Text);

            var d = Open(page, ts);
            Ui.Click(d.HourUp);
            Ui.Click(d.Save);
            // The saved 10:00 reaches the view model, and a later change in the view model still
            // updates Text.
            Assert.Equal(TimeSpan.Parse("10:00"), vm.Start);
            vm.Start = TimeSpan.Parse("5:00");
            Assert.Equal("05:00", ts.Text);
        }

        [Fact]
        public void A_24_hour_culture_has_no_AMPM_and_takes_hours_as_typed()
        {
            Ui.Culture("de-DE");
            var (page, ts, _) = Make(null);
            var d = Open(page, ts);
            Assert.Null(d.Half);
            // A null Time opens with both fields empty.
            Assert.Equal(("", ""), (d.Hour.Text, d.Minute.Text));

            // In 24-hour mode an hour of 25 is clamped to 23, so Save gives 23:07.
            Ui.Type(d.Hour, "25");
            Ui.Type(d.Minute, "7");
            Ui.Click(d.Save);
            Assert.Equal((TimeSpan.Parse("23:07"), "23:07"), (ts.Time, ts.Text));
        }

        [Theory]
        [InlineData("en-US", "15", "3", 1)]  // 13 to 23 become 1 to 11 PM
        [InlineData("en-US", "0", "1", 0)]   // 12-hour fields run from 1
        [InlineData("en-US", "12", "12", 0)]
        [InlineData("en-US", "25", "", 0)]   // 24 or more is cleared
        [InlineData("en-US", "x", "", 0)]
        [InlineData("de-DE", "-3", "0", -1)]
        public void Hour_is_clamped_when_its_field_is_left(string culture, string typed, string shown, int half)
        {
            Ui.Culture(culture);
            var (page, ts, _) = Make("9:00");
            var d = Open(page, ts);
            Ui.Type(d.Hour, typed);
            // half is -1 when there is no picker; for example, 15 under en-US becomes 3 with PM, 0
            // becomes 1 with AM, and -3 under de-DE becomes 0.
            Assert.Equal((shown, half), (d.Hour.Text, d.Half?.SelectedIndex ?? -1));
        }

        [Theory]
        [InlineData("75", "59")]
        [InlineData("-4", "00")]
        [InlineData("x", "x")]
        public void Minute_is_clamped_when_its_field_is_left(string typed, string shown)
        {
            Ui.Culture("en-US");
            var (page, ts, _) = Make("9:00");
            var d = Open(page, ts);
            Ui.Type(d.Minute, typed);
            // Out-of-range minutes are pulled to 59 or 00, and text that is not a number is left
            // as typed.
            Assert.Equal(shown, d.Minute.Text);
        }

        [Theory]
        [InlineData("0", "00", false)]  // the buttons stop at the limits
        [InlineData("23", "59", true)]
        [InlineData("", "", true)]      // and do nothing on an empty field
        [InlineData("12", "59", true, "en-US")]  // a 12-hour field stops at 12
        public void Plus_and_minus_stop_at_the_limits(string h, string m, bool up, string culture = "de-DE")
        {
            Ui.Culture(culture);
            var (page, ts, _) = Make(null);
            var d = Open(page, ts);
            (d.Hour.Text, d.Minute.Text) = (h, m);
            // Each case sits at the limit in the clicked direction, or has empty fields, so both
            // fields must come back unchanged.
            Ui.Click(up ? d.HourUp : d.HourDown);
            Ui.Click(up ? d.MinuteUp : d.MinuteDown);
            Assert.Equal((h, m), (d.Hour.Text, d.Minute.Text));
        }

        [Theory]
        [InlineData("12", "30", 0, "0:30")]
        [InlineData("12", "30", 1, "12:30")]
        [InlineData("7", "", 1, null)]             // an empty field saves no time
        public void Save_turns_12_hour_fields_into_Time(string h, string m, int half, string expected)
        {
            Ui.Culture("en-US");
            var (page, ts, selected) = Make("9:00");
            var d = Open(page, ts);
            (d.Hour.Text, d.Minute.Text, d.Half.SelectedIndex) = (h, m, half);
            // 12 with AM saves as hour 0 and 12 with PM stays 12; an empty minute saves a null
            // Time and empties Text.
            Ui.Click(d.Save);
            Assert.Equal(expected == null ? null : TimeSpan.Parse(expected), ts.Time);
            if (expected == null)
                Assert.Equal("", ts.Text);
        }

        [Fact]
        public void Midnight_opens_as_12_AM_and_saves_unchanged()
        {
            Ui.Culture("en-US");
            var (page, ts, _) = Make("0:30");
            var d = Open(page, ts);
            // 0:30 opens as hour 12 with AM; focusing and leaving the hour field unchanged must
            // not alter it before Save.
            Assert.Equal(("12", 0), (d.Hour.Text, d.Half.SelectedIndex));
            Ui.Type(d.Hour);
            Ui.Click(d.Save);
            Assert.Equal(TimeSpan.Parse("0:30"), ts.Time);
        }

        [Theory]
        [InlineData("en-US", 2)]
        [InlineData("de-DE", 1)]
        public void Dialog_columns_fill_its_width(string culture, int lastColumn)
        {
            Ui.Culture(culture);
            var (page, ts, _) = Make("9:00");
            var d = Open(page, ts);
            // Marks the grid and every descendant as platform-enabled so that Layout places the
            // children.
            foreach (var v in d.Grid.Descendants().OfType<VisualElement>().Append(d.Grid))
                v.IsPlatformEnabled = true;  // as renderers do
            d.Grid.Layout(new Rectangle(0, 0, 300, 200));
            var last = d.Grid.Children.First(c => Grid.GetColumn(c) == lastColumn);
            // The first child in the last column must end at the full width of 300, to three
            // digits; under de-DE the grid has one column fewer.
            Assert.Equal(300, last.Bounds.Right, 3);
        }

        [Fact]
        public void A_second_focus_while_open_adds_no_second_dialog()
        {
            Ui.Culture("en-US");
            var (page, ts, _) = Make("9:00");
            Open(page, ts);
            // A focus while the dialog is open must not add another, so the page keeps two
            // children.
            Ui.Focus(ts);
            Ui.Leave(ts);
            Assert.Equal(2, page.Children.Count);
        }
    }
}
