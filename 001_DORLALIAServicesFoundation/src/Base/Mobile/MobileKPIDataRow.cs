/*
 * Groups a row of KPI values with the currency symbol and the positive and negative patterns used
 * to format them. The parameterless constructor leaves KpiDataValues null, while the other creates
 * an empty list ready for Add, so callers of the first must assign a list before adding values.
 */
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    /// <summary>
    /// Describes a KPI data row holding a list of MobileKPIDataValues.
    /// </summary>
    public class MobileKPIDataRow
    {
        public List<MobileKPIDataValue> KpiDataValues { get; set; }

        public string CurrencySymbol { get; set; }
        public int CurrencyPositivePattern { get; set; }
        public int CurrencyNegativePattern { get; set; }
        
        public MobileKPIDataRow()
        {
            KpiDataValues = null;
            CurrencySymbol = null;
            CurrencyPositivePattern = 0;
            CurrencyNegativePattern = 0;
        }

        public MobileKPIDataRow(string currencySymbol, int currencyPositivePattern, int currencyNegativePattern)
        {
            this.KpiDataValues = new List<MobileKPIDataValue>();

            this.CurrencySymbol = currencySymbol;
            this.CurrencyPositivePattern = currencyPositivePattern;
            this.CurrencyNegativePattern = currencyNegativePattern;
        }
    }
}
