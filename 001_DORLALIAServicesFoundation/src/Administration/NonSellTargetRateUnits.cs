namespace DORLALIA.Services.Foundation.Administration
{
	using System;
	using T4TS;

	/// <summary>
	/// NonSell TargetRateUnits Details
	/// </summary>
	[TypeScriptInterface]
	public class NonSellTargetRateUnits
	{
		/// <summary>
		/// Gets or sets the store ID
		/// </summary>
		public int StoreID { get; set; }

		/// <summary>
		/// Gets or sets the fiscal year
		/// </summary>
		public short FiscalYear { get; set; }

		/// <summary>
		/// Gets or sets the fiscal week
		/// </summary>
		public byte FiscalWeek { get; set; }

		/// <summary>
		/// Gets or sets the StoreCode
		/// </summary>
		public string StoreCode { get; set; }

		/// <summary>
		/// Gets or sets the Date
		/// </summary>
		public DateTime Date { get; set; }

		/// <summary>
		/// Gets or sets the ActivityName
		/// </summary>
		public string ActivityName { get; set; }

		/// <summary>
		/// Gets or sets the ActivityID
		/// </summary>
		public int ActivityID { get; set; }

		/// <summary>
		/// Gets or sets the Rate
		/// </summary>
		public double Rate { get; set; }

		/// <summary>
		/// Gets or sets the Units
		/// </summary>
		public double Units { get; set; }

		/// <summary>
		/// Gets or sets the Actual Units
		/// </summary>
		public double ActualUnits { get; set; }
	}
}
