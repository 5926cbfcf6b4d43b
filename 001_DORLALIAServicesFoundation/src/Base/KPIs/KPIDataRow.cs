using System.Collections.Generic;
#if NETSTANDARD2_0 || NETCOREAPP3_1 || NET5_0
using System.Text.Json.Serialization;
#else
using Newtonsoft.Json;
#endif

using T4TS;

namespace DORLALIA.Services.Foundation.Base.KPIs
{
    /// <summary>
    /// A row of KPI Data values
    /// </summary>
    [TypeScriptInterface]
    public class KPIDataRow
    {
        private Dictionary<string, KPIDataValue> data ;
        private string currencySymbol;
        private int currencyPositivePattern;
        private int currencyNegativePattern;


        /// <summary>
        /// The KPI Data
        /// </summary>
        public Dictionary<string, KPIDataValue> Data
        {
            get { return this.data; }
        }

        /// <summary>
        /// The currency symbol
        /// </summary>
        public string CurrencySymbol
        {
            get { return this.currencySymbol; }
            set { this.currencySymbol = value; }
        }

        public int CurrencyPositivePattern
        {
            get { return this.currencyPositivePattern; }
            set { this.currencyPositivePattern = value; }
        }

        public int CurrencyNegativePattern
        {
            get { return this.currencyNegativePattern; }
            set { this.currencyNegativePattern = value; }
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        public KPIDataRow()
        {
            data = new Dictionary<string, KPIDataValue>();
            currencySymbol = null;
            currencyPositivePattern = -1;
            currencyNegativePattern = -1;

        }
    }
}
