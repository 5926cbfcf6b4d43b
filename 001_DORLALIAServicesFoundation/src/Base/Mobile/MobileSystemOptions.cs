/*
 * Carries the dashboard and time-slot settings a mobile client needs: whether to show the current
 * slot, an offset, an update value and minutes per slot. It can be filled field by field or copied
 * from a SystemOptions object.
 */
using System.Security.Cryptography.X509Certificates;
using DORLALIA.Services.Foundation.Base.Options;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    public class MobileSystemOptions
    {
        bool dashboardCurrentSlot;
        public bool DashboardCurrentSlot { get { return dashboardCurrentSlot; } set { dashboardCurrentSlot = value; } }

        byte dashboardOffset;
        public byte DashboardOffset { get { return dashboardOffset; } set { dashboardOffset = value; } }

        byte dashboardUpdate;
        public byte DashboardUpdate { get { return dashboardUpdate; } set { dashboardUpdate = value; } }

        byte minutesPerSlot;
        public byte MinutesPerSlot { get { return minutesPerSlot; } set { minutesPerSlot = value; } }

        public MobileSystemOptions()
        {
            this.minutesPerSlot = 0;
            this.dashboardOffset = 0;
            this.dashboardUpdate = 0;
            this.dashboardCurrentSlot = false;
        }

        /// <summary>
        /// The argument order (offset, update, minutes, currentSlot) differs from the field order
        /// above, and three of the arguments are bytes, so swapped values compile without error.
        /// </summary>
        public MobileSystemOptions(byte dashboardOffset, byte dashboardUpdate, byte minutesPerSlot, bool dashboardCurrentSlot)
        {
            this.dashboardOffset = dashboardOffset;
            this.dashboardUpdate = dashboardUpdate;
            this.minutesPerSlot = minutesPerSlot;
            this.dashboardCurrentSlot = dashboardCurrentSlot;
        }

        /// <summary>
        /// Reads four properties from systemOptions, so passing null throws NullReferenceException.
        /// </summary>
        public MobileSystemOptions(SystemOptions systemOptions)
        {
            this.minutesPerSlot = systemOptions.MinutesPerSlot;
            this.dashboardOffset = systemOptions.DashboardOffset;
            this.dashboardUpdate = systemOptions.DashboardUpdate;
            this.dashboardCurrentSlot = systemOptions.DashboardCurrentSlot;
        }
    }
}
