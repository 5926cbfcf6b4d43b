namespace DORLALIA.Services.Foundation.Base.Estate
{
	using System;
	using System.Collections.Generic;
    using T4TS;
    using DORLALIA.Services.Foundation.Common;

	/// <summary>
	/// A object to represent a range of time for multiplier
	/// </summary>
    [TypeScriptInterface]
	public class ZoneRule
	{
		#region Members

		/// <summary>
		/// Defines the zoneRuleID.
		/// </summary>
		private int zoneRuleID;

		/// <summary>
		/// Defines the start.
		/// </summary>
		private short start;

		/// <summary>
		/// Defines the end.
		/// </summary>
		private short end;

		/// <summary>
		/// Defines the multiplier.
		/// </summary>
		private double multiplier;

		/// <summary>
		/// Defines the holidayMultiplier.
		/// </summary>
		private double? holidayMultiplier;

		/// <summary>
		/// Defines the day.
		/// </summary>
		private DayOfWeek day;

		/// <summary>
		/// Defines the multipliers.
		/// </summary>
		private List<ZoneRuleMultiplier> multipliers;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the ZoneRuleID.
		/// </summary>
		public int ZoneRuleID
		{
			get { return this.zoneRuleID; }
			set { this.zoneRuleID = value; }
		}

		/// <summary>
		/// Gets or sets the Start.
		/// </summary>
		public short Start
		{
			get { return this.start; }
			set { this.start = value; }
		}

		/// <summary>
		/// Gets or sets the End.
		/// </summary>
		public short End
		{
			get { return this.end; }
			set { this.end = value; }
		}

		/// <summary>
		/// Gets or sets the Multiplier.
		/// </summary>
		public double Multiplier
		{
			get { return this.multiplier; }
			set { this.multiplier = value; }
		}

		/// <summary>
		/// Gets or sets the HolidayMultiplier.
		/// </summary>
		public double? HolidayMultiplier
		{
			get { return this.holidayMultiplier; }
			set { this.holidayMultiplier = value; }
		}

		/// <summary>
		/// Gets or sets the Day.
		/// </summary>
		public DayOfWeek Day
		{
			get { return this.day; }
			set { this.day = value; }
		}

		/// <summary>
		/// Gets or sets the Multipliers.
		/// </summary>
		public List<ZoneRuleMultiplier> Multipliers
		{
			get { return this.multipliers; }
			set { this.multipliers = value; }
		}

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="ZoneRule"/> class.
		/// </summary>
		public ZoneRule()
		{
			this.zoneRuleID = -1;
			this.start = Constants.StartOfDayInMinutes;
			// This default spans the whole day in minutes, from 0 to 24 * 60 = 1440.
			this.end = Constants.EndOfDayInMinutes; // 60(min)*24(hour), but the range is exclusive is therefor <= 1440 aka +1.
			this.multiplier = 1.0;
			this.holidayMultiplier = null;
			this.day = System.DayOfWeek.Sunday;
			this.multipliers = new List<ZoneRuleMultiplier>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ZoneRule"/> class.
		/// </summary>
		/// <param name="minute">The minute<see cref="short"/>.</param>
		/// <param name="multiplier">The multiplier<see cref="double"/>.</param>
		/// <param name="holidayMultiplier">The holidayMultiplier<see cref="double"/>.</param>
		public ZoneRule(short minute, double multiplier, double holidayMultiplier)
		{
			this.zoneRuleID = -1;
			// Start equals End, so this rule covers a single minute, such as 540 for 09:00, rather
			// than a span.
			this.start = minute;
			this.end = minute;
			this.multiplier = multiplier;
			this.holidayMultiplier = holidayMultiplier;
			this.day = System.DayOfWeek.Sunday;
			this.multipliers = new List<ZoneRuleMultiplier>();
		}

		/// <summary>
		/// The Clone.
		/// </summary>
		/// <returns>The <see cref="ZoneRule"/>.</returns>
		internal ZoneRule Clone()
		{
			// This is a deep copy: each multiplier is cloned, so editing the copy's list or its
			// items leaves the source unchanged.
			ZoneRule result = new ZoneRule();

			result.zoneRuleID = this.zoneRuleID;
			result.start = this.start;
			result.end = this.end;
			result.multiplier = this.multiplier;
			result.holidayMultiplier = this.holidayMultiplier;
			result.day = this.day;

			foreach (ZoneRuleMultiplier multiplier in this.multipliers)
			{
				result.multipliers.Add(multiplier.Clone());
			}

			return result;
		}
	}
}
