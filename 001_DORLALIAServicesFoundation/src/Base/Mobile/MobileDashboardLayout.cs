/*
 * A plain data holder for one dashboard layout record. It stores an integer ID, a name, a layout
 * string, a default flag and an integer list exposed as KPIIDs, each through a get/set property
 * over a private field. Nothing is validated or derived.
 */
using DORLALIA.Services.Foundation.Base.Options;
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    public class MobileDashboardLayout
    {
        private int mobileDashboardLayoutID;
        private string name;
        private string layout;
        private bool isDefault;
        private List<int> kPIIDs;

        public int MobileDashboardLayoutID
        {
            get { return mobileDashboardLayoutID; }
            set { mobileDashboardLayoutID = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Layout
        {
            get { return layout; }
            set { layout = value; }
        }

        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        /// <summary>
        /// No constructor creates this list, so it stays null until a caller assigns one; check for
        /// null before enumerating it.
        /// </summary>
        public List<int> KPIIDs
        {
            get
            {
                return kPIIDs;
            }

            set
            {
                kPIIDs = value;
            }
        }

        public MobileDashboardLayout()
        {

        }

        /// <summary>
        /// The four arguments go straight into their fields, with dashboardLayoutId landing in
        /// MobileDashboardLayoutID; KPIIDs is left null.
        /// </summary>
        public MobileDashboardLayout(int dashboardLayoutId, string name, string layout, bool isDefault)
        {
            this.mobileDashboardLayoutID = dashboardLayoutId;
            this.name = name;
            this.layout = layout;
            this.isDefault = isDefault;
        }
    }
}
