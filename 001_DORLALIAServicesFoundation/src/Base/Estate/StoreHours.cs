namespace DORLALIA.Services.Foundation.Base.Estate
{
	using System;
    using T4TS;

	/// <summary>
	/// Defines the <see cref="StoreHours" />.
	/// </summary>
    [TypeScriptInterface]
	public class StoreHours
	{
		#region Members

		/// <summary>
		/// Defines the storeHoursID.
		/// </summary>
		private Int32 storeHoursID;

		/// <summary>
		/// Defines the storeID.
		/// </summary>
		private Int32 storeID;

		/// <summary>
		/// Defines the store.
		/// </summary>
		private Store store;

		/// <summary>
		/// Defines the fiscalYear.
		/// </summary>
		private Int16 fiscalYear;

		/// <summary>
		/// Defines the fiscalWeek.
		/// </summary>
		private Byte fiscalWeek;

		/// <summary>
		/// Defines the dayOfWeek.
		/// </summary>
		private DayOfWeek dayOfWeek;

		/// <summary>
		/// Defines the opening.
		/// </summary>
		private Int16 opening;

		/// <summary>
		/// Defines the closing.
		/// </summary>
		private Int16 closing;

		/// <summary>
		/// Defines the isClosed.
		/// </summary>
		private Boolean isClosed;

		/// <summary>
		/// Defines the isDefault.
		/// </summary>
		private Boolean isDefault;

		/// <summary>
		/// Defines the isHoliday.
		/// </summary>
		private Boolean isHoliday;

		/// <summary>
		/// Defines the holidayMultiplier.
		/// </summary>
		private Double holidayMultiplier;

        /// <summary>
        /// Defines the timeOffNotAllowed.
        /// </summary>
        private Boolean timeOffNotAllowed;

		/// <summary>
		/// Defines the dayName.
		/// </summary>
		private string dayName;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the StoreHoursID.
		/// </summary>
		public Int32 StoreHoursID
		{
			get { return this.storeHoursID; }
			set { this.storeHoursID = value; }
		}

		/// <summary>
		/// Gets or sets the Store.
		/// </summary>
		public Store Store
		{
			get { return this.store; }
			set { this.store = value; }
		}

		/// <summary>
		/// Gets or sets the FiscalYear.
		/// </summary>
		public Int16 FiscalYear
		{
			get { return this.fiscalYear; }
			set { this.fiscalYear = value; }
		}

		/// <summary>
		/// Gets or sets the FiscalWeek.
		/// </summary>
		public Byte FiscalWeek
		{
			get { return this.fiscalWeek; }
			set { this.fiscalWeek = value; }
		}

		/// <summary>
		/// Gets or sets the DayOfWeek.
		/// </summary>
		public DayOfWeek DayOfWeek
		{
			get { return this.dayOfWeek; }
			set { this.dayOfWeek = value; }
		}

        /// <summary>
        /// Gets or sets the Opening.
        /// </summary>
        public Int16 Opening
        {
            get { return this.opening; }
            set
            {
                // The equality check only skips a redundant write; it has no other effect, because
                // the setter raises no notification.
                if (this.Opening != value)
                {
                    this.opening = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Closing.
        /// </summary>
        public Int16 Closing
        {
            get { return this.closing; }
            set
            {
                if (this.Closing != value)
                {
                    this.closing = value;
                }
            }
        }

		/// <summary>
		/// Gets or sets a value indicating whether IsClosed.
		/// </summary>
		public Boolean IsClosed
		{
			get { return this.isClosed; }
            set {
                if (this.IsClosed != value)
                {
                    this.isClosed = value;
                }
            }
		}

		/// <summary>
		/// Gets or sets a value indicating whether IsDefault.
		/// </summary>
		public Boolean IsDefault
		{
			get { return this.isDefault; }
			set { this.isDefault = value; }
		}

        /// <summary>
        /// Gets or sets a value indicating whether IsHoliday.
        /// </summary>
        public Boolean IsHoliday
        {
            get { return this.isHoliday; }
            set
            {
                if (this.IsHoliday != value)
                {
                    this.isHoliday = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the HolidayMultiplier.
        /// </summary>
        public Double HolidayMultiplier
        {
            get { return this.holidayMultiplier; }
            set
            {
                if (this.HolidayMultiplier != value)
                {
                    this.holidayMultiplier = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the TimeOffNotAllowed.
        /// </summary>
        public Boolean TimeOffNotAllowed
        {
            get { return this.timeOffNotAllowed; }
            set
            {
                if (this.timeOffNotAllowed != value)
                {
                    this.timeOffNotAllowed = value;
                }
            }
        }

		/// <summary>
		/// Gets or sets the DayName.
		/// </summary>
		public string DayName
		{
			get { return this.dayName; }
			set { this.dayName = value; }
		}

		/// <summary>
		/// Gets or sets the StoreID.
		/// </summary>
		public Int32 StoreID
		{
			get { return this.storeID; }
			set { this.storeID = value; }
		}

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="StoreHours"/> class.
		/// </summary>
		public StoreHours()
			: base()
		{
			// -1 marks hours that are not yet saved or have no value set. Opening and Closing use
			// -1 as well, so both must be checked before any time arithmetic.
			this.storeHoursID = -1;
			this.store = null;
			this.fiscalYear = -1;
			this.fiscalWeek = 0;
			this.dayOfWeek = System.DayOfWeek.Sunday;
			this.opening = -1;
			this.closing = -1;
			this.isClosed = false;
			this.isDefault = false;
			this.isHoliday = false;
			// A holiday multiplier of 1.0 means no uplift, which keeps a non-holiday day at normal
			// rates.
			this.holidayMultiplier = 1.0;
			this.timeOffNotAllowed = false;
			this.dayName = string.Empty;
		}
	}
}
