/*
 * Builds the integrity rows for one store and one local date. Each AddDataValues call creates a
 * DataIntegrityRow, stamps it with the container's date plus the slot taken as minutes, and fills
 * its five figures through the private setters. It then appends the row to DataValues. Each setter
 * formats its figure with a DashboardKPI's NumberFormatID and Precision, or with
 * NumberFormats.None and precision 0 when the KPI is null. DataValues stays null until the first
 * row is added, so callers must handle null for a container with no rows.
 */
namespace DORLALIA.Services.Foundation.Administration
{
	using System;
	using System.Collections.Generic;
	using DORLALIA.Services.Foundation.Base.KPIs;
	using DORLALIA.Services.Foundation.Common;
	using DORLALIA.Services.Foundation.Dashboard;
	using T4TS;

	/// <summary>
	/// Container for the rows appearing in sales data integrity, traffic data integrity, and transations data integrity
	/// </summary>
	[TypeScriptInterface]
	public class DataIntegrityContainer
	{
		/// <summary>
		/// Both constructors set storeID and localDate; neither property is used by the class
		/// except localDate, which is the base time for every row's Date.
		/// </summary>
		private int storeID;
		private DateTime localDate;

        /// <summary>
        /// Created lazily by AddDataValues and never cleared here, so rows accumulate across calls.
        /// </summary>
        private List<DataIntegrityRow> dataValues;
        
        /// <summary>
        /// Gets or sets the StoreID
        /// </summary>
        public int StoreID { get => storeID; set => storeID = value; }

        /// <summary>
        /// Gets or sets the LocalDate
        /// </summary>
        public DateTime LocalDate { get => localDate; set => localDate = value; }

        /// <summary>
        /// Gets or sets the DataValues
        /// </summary>
        public List<DataIntegrityRow> DataValues { get => dataValues; set => dataValues = value; }

        /// <summary>
        /// The -1 store and DateTime.MinValue act as unset markers; rows added to such a container
        /// get dates counted from DateTime.MinValue.
        /// </summary>
        public DataIntegrityContainer()
        {
            this.storeID = -1;
            this.localDate = DateTime.MinValue;
            this.dataValues = null;
        }

        public DataIntegrityContainer(int storeID, DateTime localDate)
        {
            this.storeID = storeID;
            this.localDate = localDate;
            this.dataValues = null;
        }

        /// <summary>
        /// Replaces any existing SalesData with a new KPIDataValue and writes netSales both into it
        /// and into the raw SalesValue, so the formatted and raw figures match.
        /// </summary>
        private void SetSalesValue(DataIntegrityRow dataIntegrityRow, DashboardKPI kpi, double netSales)
        {
            dataIntegrityRow.SalesData = new KPIDataValue();

            if (kpi != null)
            {
                // The KPI's format id is cast straight to NumberFormats, so the enum and the KPI
                // ids must share numbering.
                dataIntegrityRow.SalesData.NumberFormat = (NumberFormats)kpi.NumberFormatID;
                dataIntegrityRow.SalesData.Precision = kpi.Precision;
            }
            else
            {
                dataIntegrityRow.SalesData.NumberFormat = NumberFormats.None;
                dataIntegrityRow.SalesData.Precision = 0;
            }

            dataIntegrityRow.SalesData.Value = netSales;
            dataIntegrityRow.SalesValue = netSales;
        }

        private void SetTrafficValue(DataIntegrityRow dataIntegrityRow, DashboardKPI kpi, double totalTraffic)
        {
            dataIntegrityRow.TrafficData = new KPIDataValue();

            if (kpi != null)
            {
                dataIntegrityRow.TrafficData.NumberFormat = (NumberFormats)kpi.NumberFormatID;
                dataIntegrityRow.TrafficData.Precision = kpi.Precision;
            }
            else
            {
                dataIntegrityRow.TrafficData.NumberFormat = NumberFormats.None;
                dataIntegrityRow.TrafficData.Precision = 0;
            }

            dataIntegrityRow.TrafficData.Value = totalTraffic;
            dataIntegrityRow.TrafficValue = totalTraffic;
        }

        /// <summary>
        /// The int transaction count is stored both as the KPIDataValue value and as TotalTrans.
        /// </summary>
        private void SetTransValue(DataIntegrityRow dataIntegrityRow, DashboardKPI kpi, int totalTrans)
        {
            dataIntegrityRow.TransData = new KPIDataValue();

            if (kpi != null)
            {
                dataIntegrityRow.TransData.NumberFormat = (NumberFormats)kpi.NumberFormatID;
                dataIntegrityRow.TransData.Precision = kpi.Precision;
            }
            else
            {
                dataIntegrityRow.TransData.NumberFormat = NumberFormats.None;
                dataIntegrityRow.TransData.Precision = 0;
            }

            dataIntegrityRow.TransData.Value = totalTrans;
            dataIntegrityRow.TotalTrans = totalTrans;
        }

        /// <summary>
        /// A null suggestedTraffic stays null in both the KPIDataValue and SuggestedTrafficValue
        /// rather than becoming zero.
        /// </summary>
        private void SetSuggestedTrafficValue(DataIntegrityRow dataIntegrityRow, DashboardKPI kpi, double? suggestedTraffic)
        {
            dataIntegrityRow.SuggestedTrafficData = new KPIDataValue();

            if (kpi != null)
            {
                dataIntegrityRow.SuggestedTrafficData.NumberFormat = (NumberFormats)kpi.NumberFormatID;
                dataIntegrityRow.SuggestedTrafficData.Precision = kpi.Precision;
            }
            else
            {
                dataIntegrityRow.SuggestedTrafficData.NumberFormat = NumberFormats.None;
                dataIntegrityRow.SuggestedTrafficData.Precision = 0;
            }

            dataIntegrityRow.SuggestedTrafficData.Value = suggestedTraffic;
            dataIntegrityRow.SuggestedTrafficValue = suggestedTraffic;
        }

        private void SetHistoricalTrafficValue(DataIntegrityRow dataIntegrityRow, DashboardKPI kpi, double historicalTraffic)
        {
            dataIntegrityRow.HistoricalTrafficData = new KPIDataValue();

            if (kpi != null)
            {
                dataIntegrityRow.HistoricalTrafficData.NumberFormat = (NumberFormats)kpi.NumberFormatID;
                dataIntegrityRow.HistoricalTrafficData.Precision = kpi.Precision;
            }
            else
            {
                dataIntegrityRow.HistoricalTrafficData.NumberFormat = NumberFormats.None;
                dataIntegrityRow.HistoricalTrafficData.Precision = 0;
            }

            dataIntegrityRow.HistoricalTrafficData.Value = historicalTraffic;
            dataIntegrityRow.HistoricalTrafficValue = historicalTraffic;
        }

        /// <summary>
        /// Adds one row per call with no check for an existing row at the same slot, so calling
        /// twice with the same slot yields two rows.
        /// </summary>
        public void AddDataValues(DashboardKPI salesKPI, DashboardKPI trafficKPI, DashboardKPI transKPI, short slot, double netSales, int totalTrans, double totalTraffic, double? suggestedTraffic, bool isAdjusted, double historicalTraffic)
        {
            if (this.dataValues == null)
            {
                this.dataValues = new List<DataIntegrityRow>();
            }

            DataIntegrityRow dataIntegrityRow = new DataIntegrityRow();
            // The slot is an offset in minutes from localDate: if localDate is at midnight, slot
            // 540 gives 09:00 of that day and slot 0 gives midnight.
            dataIntegrityRow.Date = this.localDate.AddMinutes(slot);

            this.SetSalesValue(dataIntegrityRow, salesKPI, netSales);
            this.SetTransValue(dataIntegrityRow, transKPI, totalTrans);
            this.SetTrafficValue(dataIntegrityRow, trafficKPI, totalTraffic);
            // Suggested and historical traffic reuse trafficKPI, so all three traffic figures
            // share one number format and precision.
            this.SetSuggestedTrafficValue(dataIntegrityRow, trafficKPI, suggestedTraffic);
            this.SetHistoricalTrafficValue(dataIntegrityRow, trafficKPI, historicalTraffic);

            dataIntegrityRow.IsAdjusted = isAdjusted;

            // Rows keep the order of the calls; nothing here sorts them by Date.
            this.dataValues.Add(dataIntegrityRow);
        }
	}
}
