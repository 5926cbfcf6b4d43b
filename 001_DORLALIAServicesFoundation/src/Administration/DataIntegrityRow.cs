namespace DORLALIA.Services.Foundation.Administration
{
	using System;
	using DORLALIA.Services.Foundation.Base.KPIs;

	/// <summary>
	/// Row appearing in sales data integrity, traffic data integrity, and transations data integrity
	/// </summary>
	public class DataIntegrityRow
	{
        /// <summary>
        /// One time slot of integrity data. Each measure is held twice: as a plain number and as a
        /// KPIDataValue that carries display format and precision.
        /// DataIntegrityContainer.AddDataValues sets both.
        /// </summary>
        private DateTime date;
        
        private double salesValue;
        private int totalTrans;
        private double trafficValue;
        /// <summary>
        /// Only suggested traffic is nullable. The other measures default to zero when absent.
        /// </summary>
        private double? suggestedTrafficValue;
        private double historicalTrafficValue;

        /// <summary>
        /// All five KPIDataValue fields stay null until they are set, so a row built only by this
        /// constructor has none.
        /// </summary>
        private KPIDataValue salesData;
        private KPIDataValue trafficData;
        private KPIDataValue transData;
        private KPIDataValue suggestedTrafficData;
        private KPIDataValue historicalTrafficData;
        
        /// <summary>
        /// Set from the isAdjusted argument of AddDataValues. Otherwise it is false.
        /// </summary>
        private bool isAdjusted;
        private string currencySymbol;
        private int currencyPositivePattern;
        private int currencyNegativePattern;

        /// <summary>
        /// Gets or sets the date
        /// </summary>
        public DateTime Date { get => date; set => date = value; }

        /// <summary>
        /// Gets or sets the SalesValue
        /// </summary>
        public double SalesValue { get => salesValue; set => salesValue = value; }

        /// <summary>
        /// Gets or sets the TotalTrans
        /// </summary>
        public int TotalTrans { get => totalTrans; set => totalTrans = value; }

        /// <summary>
        /// Gets or sets the TrafficValue
        /// </summary>
        public double TrafficValue { get => trafficValue; set => trafficValue = value; }

        /// <summary>
        /// Gets or sets the SuggestedTrafficValue
        /// </summary>
        public double? SuggestedTrafficValue { get => suggestedTrafficValue; set => suggestedTrafficValue = value; }

        /// <summary>
        /// Gets or sets the HistoricalTrafficValue
        /// </summary>
        public double HistoricalTrafficValue { get => historicalTrafficValue; set => historicalTrafficValue = value; }

        /// <summary>
        /// Gets or sets the SalesData
        /// </summary>
        public KPIDataValue SalesData { get => salesData; set => salesData = value; }

        /// <summary>
        /// Gets or sets the TrafficData
        /// </summary>
        public KPIDataValue TrafficData { get => trafficData; set => trafficData = value; }

        /// <summary>
        /// Gets or sets the TransData
        /// </summary>
        public KPIDataValue TransData { get => transData; set => transData = value; }

        /// <summary>
        /// Gets or sets the SuggestedTrafficData
        /// </summary>
        public KPIDataValue SuggestedTrafficData { get => suggestedTrafficData; set => suggestedTrafficData = value; }

        /// <summary>
        /// Gets or sets the HistoricalTrafficData
        /// </summary>
        public KPIDataValue HistoricalTrafficData { get => historicalTrafficData; set => historicalTrafficData = value; }

        /// <summary>
        /// Gets or sets a value indicating whether is adjusted
        /// </summary>
        public bool IsAdjusted { get => isAdjusted; set => isAdjusted = value; }

        /// <summary>
        /// Gets or sets the CurrencySymbol
        /// </summary>
        public string CurrencySymbol { get => currencySymbol; set => currencySymbol = value; }

        /// <summary>
        /// Gets or sets the CurrencyPositivePattern
        /// </summary>
        public int CurrencyPositivePattern { get => currencyPositivePattern; set => currencyPositivePattern = value; }

        /// <summary>
        /// Gets or sets the CurrencyNegativePattern
        /// </summary>
        public int CurrencyNegativePattern { get => currencyNegativePattern; set => currencyNegativePattern = value; }
         
        public DataIntegrityRow()
        {
            this.date = DateTime.MinValue;

            this.salesValue = 0.0;
            this.totalTrans = 0;
            this.trafficValue = 0.0;
            this.suggestedTrafficValue = null;
            this.historicalTrafficValue = 0.0;
            this.salesData = null;
            this.trafficData = null;
            this.transData = null;
            this.suggestedTrafficData = null;
            this.historicalTrafficData = null;

            this.isAdjusted = false;
            
            // The currency symbol starts null, and -1 for both patterns means no currency pattern
            // has been set.
            this.currencySymbol = null;
            this.currencyPositivePattern = -1;
            this.currencyNegativePattern = -1;
        }
    }
}
