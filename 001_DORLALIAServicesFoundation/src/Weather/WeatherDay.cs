/*
 * Holds one day of weather for a site: local date, max and min, normals, weather type, icon,
 * rainfall and snowfall, plus the WeatherSlot entries that make up the day. Both constructors
 * create the slot list, and WeatherSlots has only a getter, so the list is never null. Callers
 * fill it by adding to the returned list rather than assigning a new one.
 */
using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.Weather
{
    public class WeatherDay
    {
        #region MemberVariables

        private int siteID;
        private DateTime localDate;
        private Nullable<decimal> maxTemp;
        private Nullable<decimal> minTemp;
        private Nullable<decimal> normalMaxTemp;
        private Nullable<decimal> normalMinTemp;
        private Nullable<int> weatherTypeID;
        private string iconID;
        private Nullable<decimal> rainfall;
        private Nullable<decimal> snowfall;
        private List<WeatherSlot> weatherSlots;

        #endregion MemberVariables

        #region Properties

        public int SiteID { get { return this.siteID; } set { this.siteID = value; } }
        public DateTime LocalDate { get { return this.localDate; } set { this.localDate = value; } }
        public Nullable<decimal> MaxTemp { get { return this.maxTemp; } set { this.maxTemp = value; } }
        public Nullable<decimal> MinTemp { get { return this.minTemp; } set { this.minTemp = value; } }
        public Nullable<decimal> NormalMaxTemp { get { return this.normalMaxTemp; } set { this.normalMaxTemp = value; } }
        public Nullable<decimal> NormalMinTemp { get { return this.normalMinTemp; } set { this.normalMinTemp = value; } }
        public Nullable<int> WeatherTypeID { get { return this.weatherTypeID; } set { this.weatherTypeID = value; } }
        public string IconID { get { return this.iconID; } set { this.iconID = value; } }
        public Nullable<decimal> Rainfall { get { return this.rainfall; } set { this.rainfall = value; } }
        public Nullable<decimal> Snowfall { get { return this.snowfall; } set { this.snowfall = value; } }

        /// <summary>
        /// Returns the live internal list, not a copy, so Add, Remove and Clear on it change this
        /// day directly.
        /// </summary>
        public List<WeatherSlot> WeatherSlots { get { return this.weatherSlots; } }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Uses -1 for the site ID and DateTime.MinValue for the date as unset markers, leaves all
        /// readings null and creates an empty slot list.
        /// </summary>
        public WeatherDay()
        {
            this.siteID = -1;
            this.localDate = DateTime.MinValue;
            this.maxTemp = null;
            this.minTemp = null;
            this.normalMaxTemp = null;
            this.normalMinTemp = null;
            this.weatherTypeID = null;
            this.iconID = null;
            this.rainfall = null;
            this.snowfall = null;
            this.weatherSlots = new List<WeatherSlot>();
        }

        /// <summary>
        /// Assigns each argument as given with no range checks, so a max below the min is stored
        /// unchanged. The slot list always starts empty and is filled afterwards through
        /// WeatherSlots.
        /// </summary>
        public WeatherDay(int siteID, DateTime localDate, Nullable<decimal> maxTemp, Nullable<decimal> minTemp, Nullable<decimal> normalMaxTemp, Nullable<decimal> normalMinTemp, Nullable<int> weatherTypeID, string iconID, Nullable<decimal> rainfall, Nullable<decimal> snowfall)
        {
            this.siteID = siteID;
            this.localDate = localDate;
            this.maxTemp = maxTemp;
            this.minTemp = minTemp;
            this.normalMaxTemp = normalMaxTemp;
            this.normalMinTemp = normalMinTemp;
            this.weatherTypeID = weatherTypeID;
            this.iconID = iconID;
            this.rainfall = rainfall;
            this.snowfall = snowfall;
            this.weatherSlots = new List<WeatherSlot>();
        }

        #endregion Constructors
    }
}
