/*
 * Offers the culture's AM and PM designators as a picker and mirrors the selected index into
 * TimeOfDay. AMPMChanged is raised for user-driven changes, while SetAMPM sets changing around its
 * index update so programmatic changes stay silent.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SyviVan.v1 {
    class AMPM : Picker {
        /// <summary>
        /// True only during SetAMPM; the index-change handler runs inside that call and checks this
        /// flag to skip AMPMChanged.
        /// </summary>
        bool changing = false;

        public event EventHandler<AMPMEventArgs> AMPMChanged;
        public AmPm TimeOfDay { get; set; }

        public AMPM() {
            ItemDisplayBinding = new Binding("Name");

            ItemsSource = new PickerItem[] {
                new PickerItem() {Name = CultureInfo.CurrentCulture.DateTimeFormat.AMDesignator, AMPM = AmPm.AM },
                new PickerItem() {Name = CultureInfo.CurrentCulture.DateTimeFormat.PMDesignator, AMPM = AmPm.PM }
            };

            // The default selection matches TimeOfDay = AM and is made before subscribing, so it
            // raises nothing.
            SelectedIndex = 0;
            TimeOfDay = AmPm.AM;

            this.SelectedIndexChanged += AMPM_SelectedIndexChanged;
        }

        private void AMPM_SelectedIndexChanged(object sender, EventArgs e) {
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
            TimeOfDay = value;
            if (value == AmPm.AM) {
                SelectedIndex = 0;
            } else {
                SelectedIndex = 1;
            }
            changing = false;
        }
    }

    /// <summary>
    /// Row type for the picker: Name is displayed through the "Name" binding and AMPM tags the
    /// half.
    /// </summary>
    class PickerItem {
        public string Name { get; set; }
        public AmPm AMPM { get; set; }
    }

    class AMPMEventArgs : EventArgs {
        public AmPm AMPM { get; set; }
    }
}
