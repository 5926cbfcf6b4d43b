/*
 * Checks the AMPM picker under en-US: its items are named AM and PM, a selection made by the user
 * raises AMPMChanged with the chosen half, and SetAMPM moves the selection without raising it.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xunit;

namespace SyviVan.Tests
{
    public class PickerTests
    {
        [Fact]
        public void Choosing_raises_AMPMChanged_and_SetAMPM_does_not()
        {
            Ui.Culture("en-US");
            var picker = new AMPM();
            var raised = new List<AmPm>();
            picker.AMPMChanged += (s, e) => raised.Add(e.AMPM);

            Assert.Equal(new[] { "AM", "PM" }, ((PickerItem[])picker.ItemsSource).Select(i => i.Name));
            picker.SelectedIndex = 1;
            picker.SelectedIndex = 0;
            Assert.Equal(new[] { AmPm.PM, AmPm.AM }, raised);

            picker.SetAMPM(AmPm.PM);
            // The count stays at 2, the two events from the selections above.
            Assert.Equal((1, AmPm.PM, 2), (picker.SelectedIndex, picker.TimeOfDay, raised.Count));
        }
    }
}
