/*
 * Describes one estate node for mobile clients through data-contract serialization: identity and
 * hierarchy (ID, ParentID, Code, Name), estate type, currency, time zone, postal address, phone
 * and a weather site ID. Three constructors fill progressively more of it. The empty one sets
 * unset markers, the six-argument one sets identity, type and currency, and the fourteen-argument
 * one sets everything. Every constructor writes all fourteen fields, so none relies on C# default
 * values.
 */
using System;
using System.Runtime.Serialization;

namespace DORLALIA.Services.Foundation.Base.Mobile
{
    /// <summary>
    /// Describes an estate item with name, ID and other details.
    /// </summary>
    [DataContract]
    public class MobileEstateItem
    {
        /// <summary>
        /// The backing fields carry no attribute; DataContractSerializer reads and writes them
        /// through the [DataMember] properties, and it does not run these constructors when
        /// deserializing.
        /// </summary>
        int id;
        [DataMember] public int ID { get { return id; } set { id = value; } }

        int parentID;
        [DataMember] public int ParentID { get { return parentID; } set { parentID = value; } }

        string code;
        [DataMember] public string Code { get { return code; } set { code = value; } }

        string name;
        [DataMember] public string Name { get { return name; } set { name = value; } }

        string timeZone;
        [DataMember] public string TimeZone { get { return timeZone; } set { timeZone = value; } }

        int typeOfEstate;
        [DataMember] public int TypeOfEstate { get { return typeOfEstate; } set { typeOfEstate = value; } }

        int currencyID;
        [DataMember]
        public int CurrencyID { get { return currencyID; } set { currencyID = value; } }

        string postCode;
        [DataMember]
        public string PostCode { get { return postCode; } set { postCode = value; } }

        string address;
        [DataMember]
        public string Address { get { return address; } set { address = value; } }

        string city;
        [DataMember]
        public string City { get { return city; } set { city = value; } }

        string province;
        [DataMember]
        public string Province { get { return province; } set { province = value; } }

        string country;
        [DataMember]
        public string Country { get { return country; } set { country = value; } }

        string phoneNumber;
        [DataMember]
        public string PhoneNumber { get { return phoneNumber; } set { phoneNumber = value; } }

        int weatherSiteID;
        [DataMember]
        public int WeatherSiteID { get { return weatherSiteID; } set { weatherSiteID = value; } }

        /// <summary>
        /// Sets defaults.
        /// </summary>
        public MobileEstateItem()
        {
            // ID, ParentID, CurrencyID and WeatherSiteID default to -1 while TypeOfEstate defaults
            // to 0, so the unset value is -1 for the IDs but 0 for the type.
            this.id = -1;
            this.parentID = -1;
            this.code = null;
            this.name = null;
            this.timeZone = null;
            this.typeOfEstate = 0;
            this.currencyID = -1;
            this.postCode = null;
            this.address = null;
            this.city = null;
            this.province = null;
            this.country = null;
            this.phoneNumber = null;
            this.weatherSiteID = -1;
        }
        /// <summary>
        /// Sets type of estate, id, parentID, code, name and currency.
        /// </summary>
        /// <param name="typeOfEstate"></param>
        /// <param name="id"></param>
        /// <param name="parentID"></param>
        /// <param name="code"></param>
        /// <param name="name"></param>
        /// <param name="currencyID"></param>
        public MobileEstateItem(int typeOfEstate, int id, int parentID, string code, string name, int currencyID)
        {
            // typeOfEstate comes first in the argument list, and id, parentID and currencyID are
            // ints too, so swapped arguments compile silently; for example (2, 15, 3, ...) yields
            // TypeOfEstate 2, ID 15, ParentID 3.
            this.id = id;
            this.parentID = parentID;
            this.code = code;
            this.name = name;
            // Time zone, address fields and phone stay null and WeatherSiteID -1, the same values
            // the parameterless constructor uses.
            this.timeZone = null;
            this.typeOfEstate = typeOfEstate;
            this.currencyID = currencyID;
            this.postCode = null;
            this.address = null;
            this.city = null;
            this.province = null;
            this.country = null;
            this.phoneNumber = null;
            this.weatherSiteID = -1;
        }

        /// <summary>
        /// Assigns every argument unchanged, with no null or range checks; as in the six-argument
        /// form, typeOfEstate precedes id.
        /// </summary>
        public MobileEstateItem(int typeOfEstate, int id, int parentID, string code, string name, string timeZone, int currencyID, string postCode, string address, string city, string province, string country, string phoneNumber, int weatherSiteID)
        {
            this.id = id;
            this.parentID = parentID;
            this.code = code;
            this.name = name;
            this.timeZone = timeZone;
            this.typeOfEstate = typeOfEstate;
            this.currencyID = currencyID;
            this.postCode = postCode;
            this.address = address;
            this.city = city;
            this.province = province;
            this.country = country;
            this.phoneNumber = phoneNumber;
            this.weatherSiteID = weatherSiteID;
        }
    }
}
