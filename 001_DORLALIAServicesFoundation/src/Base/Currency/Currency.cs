/*
 * Describes one currency as a plain data object: its ID, code, symbol, a default flag, two integer
 * display patterns and a format string. The T4TS TypeScriptInterface attribute marks it for
 * generation of a matching TypeScript interface.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Currency
{
    [TypeScriptInterface]
    public class Currency
    {
        private int currencyID;
        private string currencyCode;
        private bool isDefault;
        private string symbol;
        private int positivePattern;
        private int negativePattern;
        private string currencyFormat;

        #region Public Fields

        public string CurrencyCode { get { return currencyCode; } set { currencyCode = value; } }
        public int CurrencyID { get { return currencyID; } set { currencyID = value; } }
        public bool IsDefault { get { return isDefault; } set { isDefault = value; } }
        public string Symbol { get { return symbol; } set { symbol = value; } }
        public int PositivePattern { get { return positivePattern; } set { positivePattern = value; } }
        public int NegativePattern { get { return negativePattern; } set { negativePattern = value; } }
        public string CurrencyFormat { get { return currencyFormat; } set { currencyFormat = value; } }


        #endregion
        /// <summary>
        /// Leaves the object unfilled: CurrencyID is -1, every string is null, IsDefault is false
        /// and both patterns are 0, so a blank instance carries an ID of -1, not 0.
        /// </summary>
        public Currency()
        {
            this.currencyID = -1;
            this.currencyCode = null;
            this.isDefault = false;
            this.symbol = null;
            this.positivePattern = 0;
            this.negativePattern = 0;
            this.currencyFormat = null;
        }
        /// <summary>
        /// Copies each argument straight into its field with no checks, so null strings and any
        /// pattern numbers are kept exactly as given.
        /// </summary>
        public Currency(int currencyID,string currencyCode, bool isDefault, string symbol, int positivePattern, int negativePattern, string currencyFormat)
        {
            this.currencyID = currencyID;
            this.currencyCode = currencyCode;
            this.isDefault = isDefault;
            this.symbol = symbol;
            this.positivePattern = positivePattern;
            this.negativePattern = negativePattern;
            this.currencyFormat = currencyFormat;
        }
    }
}
