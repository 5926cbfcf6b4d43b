/*
 * A two-item picker offers the current culture's AM and PM designators and tracks the choice in
 * TimeOfDay. User selections raise AMPMChanged, while SetAMPM moves the selection with changing
 * set, so the handler updates TimeOfDay but stays silent.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviVan {
    class AMPM : Picker {
        bool changing = false;

        public event EventHandler<AMPMEventArgs> AMPMChanged;
        public AmPm TimeOfDay { get; set; }

        public AMPM() {
            ItemDisplayBinding = new Binding("Name");

            ItemsSource = new PickerItem[] {
                new PickerItem() {Name = CultureInfo.CurrentCulture.DateTimeFormat.AMDesignator, AMPM = AmPm.AM },
                new PickerItem() {Name = CultureInfo.CurrentCulture.DateTimeFormat.PMDesignator, AMPM = AmPm.PM }
            };

            // AM is selected before the handler is attached, so this initial choice raises no
            // event.
            SelectedIndex = 0;
            TimeOfDay = AmPm.AM;

            this.SelectedIndexChanged += AMPM_SelectedIndexChanged;
        }

        private void AMPM_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 0 is the AM item; any other index maps to PM.
            TimeOfDay = SelectedIndex == 0 ? AmPm.AM : AmPm.PM;
            if (!changing) {
                this.AMPMChanged?.Invoke(this, new AMPMEventArgs() { AMPM = this.TimeOfDay });
            }
        }

        /// <summary>
        /// This will condition the picker to the right state and won't fire the event when triggered from code
        /// </summary>
        /// <param name="value"></param>
        public void SetAMPM(AmPm value) {
            changing = true;
            // Set directly as well, so TimeOfDay is right even when the index is already selected
            // and no change event runs.
            TimeOfDay = value;
            if (value == AmPm.AM) {
                SelectedIndex = 0;
            } else {
                SelectedIndex = 1;
            }
            changing = false;
        }
    }

    class PickerItem {
        public string Name { get; set; }
        public AmPm AMPM { get; set; }
    }

    class AMPMEventArgs : EventArgs {
        public AmPm AMPM { get; set; }
    }
}
