/*
 * Carries one estate location for data-contract serialization: its IDs, code, name, time zone,
 * estate type and currency display settings. The full constructor flattens a Currency object into
 * three plain fields, so only ints and strings are serialized. Address and Phone lack
 * [DataMember], so DataContractSerializer leaves them out, and neither constructor sets them.
 */
using System;
using System.Runtime.Serialization;
using DORLALIA.Services.Foundation.Base.Currency;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    /// <summary>
    /// Describes an estate item with name, ID and other details.
    /// </summary>
    [DataContract]
    public class MobileEstateData
    {
        /// <summary>
        /// The backing fields carry no attribute; serialization goes through the marked properties,
        /// which read and write these fields.
        /// </summary>
        int locationID;
        [DataMember] public int LocationID { get { return locationID; } set { locationID = value; } }

        int parentLocationID;
        [DataMember] public int ParentLocationID { get { return parentLocationID; } set { parentLocationID = value; } }

        string locationCode;
        [DataMember] public string LocationCode { get { return locationCode; } set { locationCode = value; } }

        string name;
        [DataMember] public string Name { get { return name; } set { name = value; } }

        string timeZone;
        [DataMember] public string TimeZone { get { return timeZone; } set { timeZone = value; } }

        int typeOfEstate;
        [DataMember] public int TypeOfEstate { get { return typeOfEstate; } set { typeOfEstate = value; } }

        int currencyID;
        int currencyNegativePattern;
        int currencyPositivePattern;
        string currencySymbol;
        [DataMember] public int CurrencyID { get { return currencyID; } set { currencyID = value; } }
        [DataMember] public int CurrencyNegativePattern { get { return currencyNegativePattern; } set { currencyNegativePattern = value; } }
        [DataMember] public int CurrencyPositivePattern { get { return currencyPositivePattern; } set { currencyPositivePattern = value; } }
        [DataMember] public string CurrencySymbol { get { return currencySymbol; } set { currencySymbol = value; } }

        public string Address { get; set; }
        public string Phone { get; set; }

        /// <summary>
        /// Sets defaults.
        /// </summary>
        public MobileEstateData()
        {
            // Location IDs default to 0 but the currency fields to -1, so a check for an unset
            // currency must compare with -1 rather than 0.
            this.locationID = 0;
            this.parentLocationID = 0;
            this.locationCode = null;
            this.name = null;
            this.timeZone = null;
            this.typeOfEstate = 0;
            this.currencyID = -1;
            this.currencyNegativePattern = -1;
            this.currencyPositivePattern = -1;
            this.currencySymbol = null;
        }

        /// <summary>
        /// currency is dereferenced directly, so passing null throws NullReferenceException;
        /// currencyID comes from its own argument, not from the Currency object.
        /// </summary>
        public MobileEstateData(int locationID, int parentLocationId, string locationCode, string name, string timeZone, int typeOfEstate, int currencyID, Currency.Currency currency)
        {
            this.locationID = locationID;
            this.parentLocationID = parentLocationId;
            this.locationCode = locationCode;
            this.name = name;
            this.timeZone = timeZone;
            this.typeOfEstate = typeOfEstate;
            this.currencyID = currencyID;
            this.currencyNegativePattern = currency.NegativePattern;
            this.currencyPositivePattern = currency.PositivePattern;
            this.currencySymbol = currency.Symbol;
        }
    }
}
