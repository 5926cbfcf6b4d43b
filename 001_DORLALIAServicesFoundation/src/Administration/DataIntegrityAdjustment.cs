namespace DORLALIA.Services.Foundation.Administration
{
	using System;
	using DORLALIA.Services.Foundation.Base.KPIs;
	using DORLALIA.Services.Foundation.Common;
	using T4TS;

	/// <summary>
	/// Row appearing in sales data integrity, traffic data integrity, and transations data integrity
	/// </summary>
	[TypeScriptInterface]
	public class DataIntegrityAdjustment
	{
		/// <summary>
		/// One adjustment to a store's data at a given LocalDate and Slot, carrying the adjusted
		/// traffic and its accepted or ignored state.
		/// </summary>
		private int storeID;
		private string timeZone;
		private DateTime localDate;
		private short slot;
		private double? adjustedTrafficValue;
		private bool isAccepted;
        private bool isIgnored;

        /// <summary>
        /// Gets or sets the StoreID
        /// </summary>
        public int StoreID { get => storeID; set => storeID = value; }

        /// <summary>
        /// Gets or sets the TimeZone
        /// </summary>
        public string TimeZone { get => timeZone; set => timeZone = value; }

        /// <summary>
        /// Gets or sets the LocalDate
        /// </summary>
        public DateTime LocalDate { get => localDate; set => localDate = value; }

        /// <summary>
        /// Gets or sets the Slot
        /// </summary>
        public short Slot { get => slot; set => slot = value; }

        /// <summary>
        /// Gets or sets the AdjustedTrafficValue
        /// </summary>
        public double? AdjustedTrafficValue { get => adjustedTrafficValue; set => adjustedTrafficValue = value; }

        /// <summary>
        /// Gets or sets a value indicating whether the IsAccepted
        /// </summary>
        public bool IsAccepted { get => isAccepted; set => isAccepted = value; }

        /// <summary>
        /// Gets or sets a value indicating whether the IsIgnored
        /// </summary>
        public bool IsIgnored { get => isIgnored; set => isIgnored = value; }

        /// <summary>
        /// StoreID starts at -1 and Slot at 0. AdjustedTrafficValue stays null until a value is
        /// supplied, and both flags start false.
        /// </summary>
        public DataIntegrityAdjustment()
        {
            this.storeID = -1;
            this.timeZone = null;
            this.localDate = DateTime.MinValue;
            this.slot = 0;
            this.adjustedTrafficValue = null;
            this.isAccepted = false;
            this.isIgnored = false;
        }
	}
}
