namespace DORLALIA.Services.Foundation.Base.Estate
{
	using System;
    using T4TS;

	/// <summary>
	/// Defines the <see cref="TimeZoneInformation" />.
	/// </summary>
    [TypeScriptInterface]
	public class TimeZoneInformation
	{
		#region Members

		/// <summary>
		/// Defines the timeZoneID.
		/// </summary>
		private string timeZoneID;

		/// <summary>
		/// Defines the displayName.
		/// </summary>
		private string displayName;

		/// <summary>
		/// Defines the standardName.
		/// </summary>
		private string standardName;

		/// <summary>
		/// Defines the daylightName.
		/// </summary>
		private string daylightName;

		/// <summary>
		/// Defines the supportsDST.
		/// </summary>
		private bool supportsDST;

		/// <summary>
		/// Defines the baseUTCOffset.
		/// </summary>
		private TimeSpan baseUTCOffset;

		/// <summary>
		/// Defines the currentUTCOffset.
		/// </summary>
		private TimeSpan currentUTCOffset;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the TimeZoneID.
		/// </summary>
		public string TimeZoneID
		{
			get { return this.timeZoneID; }
			set { this.timeZoneID = value; }
		}

		/// <summary>
		/// Gets or sets the DisplayName.
		/// </summary>
		public string DisplayName
		{
			get { return this.displayName; }
			set { this.displayName = value; }
		}

		/// <summary>
		/// Gets or sets the StandardName.
		/// </summary>
		public string StandardName
		{
			get { return this.standardName; }
			set { this.standardName = value; }
		}

		/// <summary>
		/// Gets or sets the DaylightName.
		/// </summary>
		public string DaylightName
		{
			get { return this.daylightName; }
			set { this.daylightName = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether SupportsDST.
		/// </summary>
		public bool SupportsDST
		{
			get { return this.supportsDST; }
			set { this.supportsDST = value; }
		}

		/// <summary>
		/// Gets or sets the BaseUTCOffset.
		/// </summary>
		public TimeSpan BaseUTCOffset
		{
			get { return this.baseUTCOffset; }
			set { this.baseUTCOffset = value; }
		}

		/// <summary>
		/// Gets or sets the CurrentUTCOffset.
		/// </summary>
		public TimeSpan CurrentUTCOffset
		{
			get { return this.currentUTCOffset; }
			set { this.currentUTCOffset = value; }
		}

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="TimeZoneInformation"/> class.
		/// </summary>
		public TimeZoneInformation()
		{
			this.timeZoneID = null;
			this.displayName = null;
			this.standardName = null;
			this.daylightName = null;
			this.supportsDST = false;
			this.baseUTCOffset = TimeSpan.Zero;
			this.currentUTCOffset = TimeSpan.Zero;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TimeZoneInformation"/> class.
		/// </summary>
		/// <param name="timeZoneID">The timeZoneID<see cref="string"/>.</param>
		/// <param name="displayName">The displayName<see cref="string"/>.</param>
		/// <param name="standardName">The standardName<see cref="string"/>.</param>
		/// <param name="daylightName">The daylightName<see cref="string"/>.</param>
		/// <param name="supportsDST">The supportsDST<see cref="bool"/>.</param>
		/// <param name="baseUTCOffset">The baseUTCOffset<see cref="TimeSpan"/>.</param>
		/// <param name="currentUTCOffset">The currentUTCOffset<see cref="TimeSpan"/>.</param>
		public TimeZoneInformation(string timeZoneID, string displayName, string standardName, string daylightName, bool supportsDST, TimeSpan baseUTCOffset, TimeSpan currentUTCOffset)
		{
			this.timeZoneID = timeZoneID;
			this.displayName = displayName;
			this.standardName = standardName;
			this.daylightName = daylightName;
			this.supportsDST = supportsDST;
			this.baseUTCOffset = baseUTCOffset;
			this.currentUTCOffset = currentUTCOffset;
		}

		/// <summary>
		/// The Compare.
		/// </summary>
		/// <param name="x">The x<see cref="TimeZoneInformation"/>.</param>
		/// <param name="y">The y<see cref="TimeZoneInformation"/>.</param>
		/// <returns>The <see cref="int"/>.</returns>
		public static int Compare(TimeZoneInformation x, TimeZoneInformation y)
		{
			// Nulls sort first: null against null gives 0, null against a value gives -1, and a
			// value against null gives 1. Zones are otherwise ordered only by BaseUTCOffset, so
			// two different zones with the same offset compare as equal. This has the Comparison
			// delegate shape, so it can be passed to List.Sort.
			int result;
			if (x == null)
			{
				if (y == null)
				{
					// If x is null and y is null, they are
					// equal. 
					result = 0;
				}
				else
				{
					// If x is null and y is not null, y
					// is greater. 
					result = -1;
				}
			}
			else
			{
				// If x is not null...
				//
				if (y == null)
				// ...and y is null, x is greater.
				{
					result = 1;
				}
				else
				{
					// ...and y is not null, compare the 
					// base UTC offsets of the two time zones.
					//
					if (Object.ReferenceEquals(x, y))
					{
						// The same reference compares as equal without reading any offsets.
						result = 0;
					}
					else
					{
						result = x.BaseUTCOffset.CompareTo(y.BaseUTCOffset);
					}
				}
			}

			return result;
		}
	}
}
