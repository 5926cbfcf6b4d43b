/*
 * Describes a weather site by ID, name, province and country codes, optional coordinates and a
 * time zone string, marked for T4TS TypeScript interface generation. DisplayName is computed from
 * the name and province on each read and has no setter.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Weather
{
    [TypeScriptInterface()]
    public class WeatherSite
    {
        #region MemberVariables

        private int weatherSiteID;
        private string name;
        private string provinceCode;
        private string countryCode;
        private Nullable<decimal> latitude;
        private Nullable<decimal> longitude;
        private string timeZone;

        #endregion MemberVariables

        #region Properties

        public int WeatherSiteID { get { return this.weatherSiteID; } set { this.weatherSiteID = value; } }
        public string Name { get { return this.name; } set { this.name = value; } }
        /// <summary>
        /// Appends the province after a comma only when it is non-empty: name Springfield with
        /// province XY gives "Springfield, XY". A null or empty province gives the bare name, which
        /// may itself be null.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (String.IsNullOrEmpty(this.provinceCode))
                    return this.name;
                else
                    return String.Format("{0}, {1}", this.name, this.provinceCode);
            }
        }
        public string ProvinceCode { get { return this.provinceCode; } set { this.provinceCode = value; } }
        public string CountryCode { get { return this.countryCode; } set { this.countryCode = value; } }
        public Nullable<decimal> Latitude { get { return this.latitude; } set { this.latitude = value; } }
        public Nullable<decimal> Longitude { get { return this.longitude; } set { this.longitude = value; } }
        /// <summary>
        /// Stored as a plain string; nothing here parses or validates it.
        /// </summary>
        public string TimeZone { get { return this.timeZone; } set { this.timeZone = value; } }

        #endregion Properties

        /// <summary>
        /// Uses -1 as the unset site ID and leaves every other value null; the full constructor
        /// assigns each argument as given without checks.
        /// </summary>
        public WeatherSite()
        {
            this.weatherSiteID = -1;
            this.name = null;
            this.provinceCode = null;
            this.countryCode = null;
            this.latitude = null;
            this.longitude = null;
            this.timeZone = null;
        }

        public WeatherSite(int weatherSiteID, string name, string provinceCode, string countryCode, Nullable<decimal> latitude, Nullable<decimal> longitude, string timeZone)
        {
            this.weatherSiteID = weatherSiteID;
            this.name = name;
            this.provinceCode = provinceCode;
            this.countryCode = countryCode;
            this.latitude = latitude;
            this.longitude = longitude;
            this.timeZone = timeZone;
        }
    }
}
