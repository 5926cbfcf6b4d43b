/*
 * Shows a nullable Time as culture-formatted text and, on focus, lays an editing panel over the
 * nearest enclosing AbsoluteLayout. The panel receives the current Time, the culture's 24-hour
 * flag and two callbacks. Save writes the parsed result back to Time, refreshes the text, removes
 * the panel and raises TimeSelected, while Cancel only removes the panel. Changes to Time from
 * code or a binding reformat the text through the property-changed callback.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace SyviVan.V2 {
    public class TimeSelector : Entry {
        /// <summary>
        /// Defaults to null, meaning no time is chosen, and binds two-way so a value saved from the
        /// panel flows back to a bound source.
        /// </summary>
        public static readonly BindableProperty TimeProperty = BindableProperty.Create("Time", typeof(TimeSpan?), typeof(TimeSelector), null, BindingMode.TwoWay, null,
            propertyChanged: TimeChangedFromCode);

        public TimeSpan? Time {
            get => (TimeSpan?)GetValue(TimeProperty);
            set => SetValue(TimeProperty, value);
        }

        AbsoluteLayout layout;

        /// <summary>
        /// The open panel, or null when none is shown; it also stops a second panel from opening.
        /// </summary>
        TimeSelectorControl control;

        /// <summary>
        /// True when the culture's short time pattern uses the 24-hour "H" specifier; otherwise the
        /// panel adds an AM/PM picker.
        /// </summary>
        private readonly bool _24h = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.Contains("H");

        public event EventHandler<TimeChangedEventArgs> TimeSelected;

        public TimeSelector() {
            this.Focused += TimeSelector_Focused;
            this.Unfocused += TimeSelector_Unfocused;
        }

        private void TimeSelector_Unfocused(object sender, FocusEventArgs e) {

        }

        private void TimeSelector_Focused(object sender, FocusEventArgs e) {
            // While a panel is open, further focus events do nothing; save or cancel clears
            // control again.
            if (control== null) {
                // Focus is released at once so the time is edited in the panel rather than in this
                // field's text.
                this.Unfocus();
                control = new TimeSelectorControl(Time,_24h,SavedTime,CanceledTime );
                // Proportional bounds (0,0,1,1) with all flags stretch the panel over the whole
                // AbsoluteLayout, so its translucent background covers the page beneath the
                // dialog.
                AbsoluteLayout.SetLayoutBounds(control, new Rectangle(0, 0, 1, 1));
                AbsoluteLayout.SetLayoutFlags(control, AbsoluteLayoutFlags.All);

                if (layout == null) {
                    layout = GetAbsoluteLayout(this.Parent);
                }
                if (layout != null) {
                    layout.Children.Add(control);
                }
               
            }
           
        }

        /// <summary>
        /// Save callback; time is null when the panel's hour or minute field was empty or not a
        /// number.
        /// </summary>
        private void SavedTime(TimeSpan? time) {
            this.Time = time;
            UpdateTime();
            layout.Children.Remove(control);
            // Clearing control lets the next focus build a fresh panel from the updated Time.
            control = null;
           // TimeSelected is raised only here, on a save; changes to Time from code or a binding
           // do not raise it.
           this.TimeSelected?.Invoke(this, new TimeChangedEventArgs() { Time = this.Time });
        }

        /// <summary>
        /// Cancel leaves Time and the text as they were and only closes the panel.
        /// </summary>
        private void CanceledTime() {
            layout.Children.Remove(control);
            control = null;
        }

        /// <summary>
        /// Static callback for BindableProperty.Create; it forwards to the instance so the text
        /// follows every change of Time, including changes from a binding.
        /// </summary>
        private static void TimeChangedFromCode(BindableObject bindable, object oldValue, object newValue) {
            var ts = bindable as TimeSelector;
            ts?.TimeChangedFromCode();
        }

        /// <summary>
        /// Walks up the Parent chain and returns the first AbsoluteLayout, or null once an element
        /// has no parent.
        /// </summary>
        AbsoluteLayout GetAbsoluteLayout(Element parent) {
            if (parent is AbsoluteLayout lay) {
                return lay;
            }else if (parent.Parent!=null) {
                return GetAbsoluteLayout(parent.Parent);
            }

            return null;
        }

        public void TimeChangedFromCode() {
            UpdateTime();
        }

        private void UpdateTime() {
            if (Time == null) {
                Text = "";
                return;
            }

            // Example: Time 15:05 becomes today at 15:05, shown as "3:05 PM" under "h:mm tt" or
            // "15:05" under "HH:mm".
            var date = DateTime.Today.Add(this.Time.Value);
            this.Text = date.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// Overlay dialog that builds its grid once from the initial time and mode; Save converts the
    /// entries through GetTime for the save callback.
    /// </summary>
    class TimeSelectorControl : ContentView {
        Entry hourEntry, minuteEntry;
        TimeSpan? time;
        bool _24h;
        Picker ampmPicker;
        Action<TimeSpan?> save;
        Action cancel;

        public TimeSelectorControl(TimeSpan? time, bool _24h, Action<TimeSpan?> save, Action cancel) {
            this.time = time;
            this._24h = _24h;
            this.save = save;
            this.cancel = cancel;

            this.BackgroundColor = Color.FromHex("#55FFFFFF");
            Frame border = new Frame() {
                BorderColor = Color.Gray,
                Padding = new Thickness(20),
                HasShadow = false,
                CornerRadius = 5,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            border.Content = BuildControl();
            Content = border;
        }

        /// <summary>
        /// Hour controls go in column 0 and minute controls in column 1, stacked plus, entry,
        /// minus. The AM/PM picker goes at row 1, column 2, and Save/Cancel on row 3.
        /// </summary>
        private Grid BuildControl() {
            Grid grid = new Grid() {
                BackgroundColor = Color.White
            };
            var hourUpButton = new Button() {
                Text = "+",
                BackgroundColor = Color.FromHex("#F7F9FA"),
                TextColor = Color.Black
            };
            var hourDownButton = new Button() {
                Text = "-",
                BackgroundColor = Color.FromHex("#F7F9FA"),
                TextColor = Color.Black
            };
            this.hourEntry = new Entry() {
                Keyboard = Keyboard.Numeric,
                MinimumWidthRequest = 50,
                WidthRequest = 50
            };
            this.minuteEntry = new Entry() {
                Keyboard = Keyboard.Numeric,
                MinimumWidthRequest = 50,
                WidthRequest = 50
            };

            var pickerItems = new PickerItem[] {
                new PickerItem() {Name = CultureInfo.CurrentCulture.DateTimeFormat.AMDesignator, AMPM = AmPm.AM },
                new PickerItem() {Name = CultureInfo.CurrentCulture.DateTimeFormat.PMDesignator, AMPM = AmPm.PM }
            };

            // Created in both modes, but only added to the grid and read by GetTime in 12-hour
            // mode.
            ampmPicker = new Picker() {
                ItemDisplayBinding = new Binding("Name"),
                ItemsSource = pickerItems,
                MinimumWidthRequest = 50,
                WidthRequest = 50
            };

            if (_24h) {
                if (time != null) {
                    // Hours are unpadded and minutes are padded to two digits, so 7:05 fills in
                    // "7" and "05".
                    hourEntry.Text = time.Value.Hours.ToString();
                    minuteEntry.Text = time.Value.Minutes.ToString("00");
                } else {
                    hourEntry.Text = "";
                    minuteEntry.Text = "";
                }
            } else {
                // In 12-hour mode 13 to 23 become 1 to 11 PM, 12 stays 12 PM, and 0 to 11 are AM,
                // with midnight shown as 12 AM.
                if (time != null) {
                    // Example: 15:30 shows "3" and "30" with PM selected at index 1.
                    if (time.Value.Hours >= 12) {
                        if (time.Value.Hours > 12) {
                            hourEntry.Text = (time.Value.Hours - 12).ToString();
                        } else {
                            hourEntry.Text = time.Value.Hours.ToString();
                        }
                        ampmPicker.SelectedIndex = 1;
                    } else {
                        hourEntry.Text = (time.Value.Hours == 0 ? 12 : time.Value.Hours).ToString();
                        ampmPicker.SelectedIndex = 0;
                    }
                    minuteEntry.Text = time.Value.Minutes.ToString("00");
                } else {
                    // With no initial time the picker keeps its default of no selection, which
                    // GetTime treats as AM.
                    hourEntry.Text = "";
                    minuteEntry.Text = "";
                }
            }

            var minuteUpButton = new Button() {
                Text = "+",
                BackgroundColor = Color.FromHex("#F7F9FA"),
                TextColor = Color.Black
            };
            var minuteDownButton = new Button() {
                Text = "-",
                BackgroundColor = Color.FromHex("#F7F9FA"),
                TextColor = Color.Black
            };

            hourEntry.Focused += HourFocused;
            minuteEntry.Focused += MinuteFocused;
            hourEntry.Unfocused += HourUnfocused;
            minuteEntry.Unfocused += MinuteUnfocused;
            hourUpButton.Clicked += HourUp;
            hourDownButton.Clicked += HourDown;
            minuteUpButton.Clicked += MinuteUp;
            minuteDownButton.Clicked += MinuteDown;

            Grid.SetRow(hourUpButton, 0);
            Grid.SetColumn(hourUpButton, 0);

            Grid.SetRow(hourEntry, 1);
            Grid.SetColumn(hourEntry, 0);

            Grid.SetRow(hourDownButton, 2);
            Grid.SetColumn(hourDownButton, 0);


            Grid.SetRow(minuteUpButton, 0);
            Grid.SetColumn(minuteUpButton, 1);

            Grid.SetRow(minuteEntry, 1);
            Grid.SetColumn(minuteEntry, 1);

            Grid.SetRow(minuteDownButton, 2);
            Grid.SetColumn(minuteDownButton, 1);


            grid.Children.Add(hourUpButton);
            grid.Children.Add(hourEntry);
            grid.Children.Add(hourDownButton);
            grid.Children.Add(minuteUpButton);
            grid.Children.Add(minuteEntry);
            grid.Children.Add(minuteDownButton);

            if (!_24h) {
                Grid.SetRow(ampmPicker, 1);
                Grid.SetColumn(ampmPicker, 2);
                grid.Children.Add(ampmPicker);
            }

            var sl = new StackLayout() {
                Orientation=StackOrientation.Horizontal
            };

            Button saveButton = new Button() {
                Text = "Save",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromHex("#ABE8FD"),
                TextColor = Color.Black
            },
            cancelButton = new Button() {
                Text = "Cancel",
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromHex("#ABE8FD"),
                TextColor = Color.Black
            };

            saveButton.Clicked += (object o, EventArgs s) =>
            {
                save?.Invoke(GetTime());
            };
            cancelButton.Clicked += (object o, EventArgs s) =>
            {
                cancel?.Invoke();
            };

            sl.Children.Add(saveButton);
            sl.Children.Add(cancelButton);

            Grid.SetRow(sl, 3);
            Grid.SetColumn(sl, 0);
            Grid.SetColumnSpan(sl, _24h ? 2 : 3);

            grid.Children.Add(sl);

            return grid;
        }

        /// <summary>
        /// Clamps a typed minute into 0..59 when the field loses focus, e.g. "75" becomes "59" and
        /// "-3" becomes "00"; other text is left as typed.
        /// </summary>
        private void MinuteUnfocused(object sender, FocusEventArgs e) {
            if (short.TryParse(minuteEntry.Text, out short mt)) {
                if (mt > 59) {
                    minuteEntry.Text = "59";
                } else if (mt < 0) {
                    minuteEntry.Text = "00";
                }
            }
        }

        /// <summary>
        /// In 24-hour mode the hour clamps to 0..23 ("30" becomes "23"). In 12-hour mode 13..23 map
        /// to 1..11 with PM selected ("17" becomes "5" PM), and 24 or more clears the field. A
        /// value of 0 or less becomes 1, and non-numeric text clears the field.
        /// </summary>
        private void HourUnfocused(object sender, FocusEventArgs e) {
            if (short.TryParse(hourEntry.Text, out short ht)) {
                if (_24h) {
                    if (ht > 23) {
                        ht = 23;
                    }
                    if (ht < 0) {
                        ht = 0;
                    }
                } else {
                    if (ht >= 12) {
                        if (ht > 12 && ht < 24) {
                            ht -= 12;
                            ampmPicker.SelectedIndex = 1;
                        } else if (ht >= 24) {
                            // Values of 24 or more are cleared; 12 stays in the field.
                            hourEntry.Text = "";
                            return;
                        }
                    } else {
                        if (ht < 1) {
                            ht = 1;
                        }
                    }
                }
                hourEntry.Text = ht.ToString();
            } else {
                hourEntry.Text = "";
            }
        }

        /// <summary>
        /// Steps the minute down, stopping at 0 and rewriting it padded to two digits; blank or
        /// non-numeric text makes the button do nothing.
        /// </summary>
        private void MinuteDown(object sender, EventArgs e) {
            if (short.TryParse(minuteEntry.Text, out short mt)) {
                if (mt > 0) {
                    mt -= 1;
                    minuteEntry.Text = mt.ToString("00");
                }
            }
        }

        /// <summary>
        /// Steps the minute up, stopping at 59, e.g. "9" becomes "10" and "8" becomes "09".
        /// </summary>
        private void MinuteUp(object sender, EventArgs e) {
            if (short.TryParse(minuteEntry.Text, out short mt)) {
                if (mt < 59) {
                    mt = (short)(mt + 1);
                    minuteEntry.Text = mt.ToString("00");
                }
            }
        }

        /// <summary>
        /// Steps the hour down to a floor of 0 in both modes; blank or non-numeric text makes the
        /// button do nothing.
        /// </summary>
        private void HourDown(object sender, EventArgs e) {
            if (short.TryParse(hourEntry.Text, out short ht)) {
                if (ht > 0) {
                    ht = (short)(ht - 1);
                    hourEntry.Text = ht.ToString();
                }
            }
        }

        /// <summary>
        /// The hour stops at 23 in 24-hour mode and at 12 in 12-hour mode.
        /// </summary>
        private void HourUp(object sender, EventArgs e) {
            // The AM/PM choice is left as it is, so in 12-hour mode "11" goes to "12" and then
            // stays.
            if (short.TryParse(hourEntry.Text, out short ht)) {
                if (ht < (_24h ? 23 : 12)) {
                    ht = (short)(ht + 1);
                    hourEntry.Text = ht.ToString();
                }
            }
        }

        private void MinuteFocused(object sender, FocusEventArgs e) {
        }

        private void HourFocused(object sender, FocusEventArgs e) {
        }

        /// <summary>
        /// This method should only be called in controls, meaning you should access the propery TimePicker.Time to get your time
        /// </summary>
        /// <returns></returns>
        public TimeSpan? GetTime() {
            // Both fields must be non-empty and parse as short integers, otherwise the result is
            // null; the values themselves are not range-checked here.
            if (!string.IsNullOrEmpty(hourEntry.Text) && !string.IsNullOrEmpty(minuteEntry.Text)
                && short.TryParse(hourEntry.Text, out short h)
                && short.TryParse(minuteEntry.Text, out short m)) {
                if (_24h) {
                    return new TimeSpan(h, m, 0);
                } else {
                    // PM adds 12 to hours below 12, so 3 PM gives 15:00 and 12 PM stays 12:00. AM
                    // or no selection takes 12 off hours of 12 or more, so 12 AM gives 00:00.
                    if (ampmPicker.SelectedIndex == 1) {
                        if (h < 12) {
                            h += 12;
                        }
                    } else {
                        if (h >= 12) {
                            h -= 12;
                        }
                    }

                    return new TimeSpan(h, m, 0);
                }
            } else {
                return null;
            }
        }
    }

    /// <summary>
    /// Picker row: Name is displayed through the "Name" binding and AMPM tags the half it stands
    /// for.
    /// </summary>
    class PickerItem {
        public string Name { get; set; }
        public AmPm AMPM { get; set; }
    }

    public class TimeChangedEventArgs : EventArgs {
        public TimeSpan? Time { get; set; }
    }
}
