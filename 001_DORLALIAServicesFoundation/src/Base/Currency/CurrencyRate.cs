/*
 * Holds the rates for one year and week, keyed by currency ID, with each rate nullable so a
 * currency can be present without a value. Only replacing the whole Rates dictionary raises
 * PropertyChanged; AddRate, direct edits to the dictionary and changes to Year or Week raise
 * nothing.
 */
using System.Collections.Generic;
using T4TS;
using System.ComponentModel;

namespace DORLALIA.Services.Foundation.Base.Currency
{
    [TypeScriptInterface]
    public class CurrencyRate : INotifyPropertyChanged
    {
        #region Private Fields

        private short year;
        private byte week;
        private Dictionary<int, double?> rates;

        #endregion

        #region Public Fields

        public short Year { get { return year; } set { year = value; } }
        public byte Week { get { return week; } set { week = value; } }
        public Dictionary<int, double?> Rates
        {
            get { return rates; }
            set
            {
                rates = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("Rates"));
            }
        }
        #endregion
        public CurrencyRate()
        {
            // Year -1 and an empty dictionary give a blank rate set that AddRate can fill at once.
            this.year = -1;
            this.week = 0;
            this.rates = new Dictionary<int, double?>();
        }

        public CurrencyRate(short year, byte week, int currencyID, double? rate)
        {
            this.year = year;
            this.week = week;
            this.rates = new Dictionary<int, double?>();
            // Dictionary.Add throws ArgumentException if the currency ID is already present, both
            // here and in AddRate.
            rates.Add(currencyID, rate);
        }

        public void AddRate(int currencyID, double? rate)
        {
            this.rates.Add(currencyID, rate);
        }

        public event PropertyChangedEventHandler PropertyChanged;

    }
}
