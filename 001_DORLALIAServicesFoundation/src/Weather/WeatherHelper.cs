/*
 * Holds one weather row for a store on a date, with optional period, week and day-of-week numbers,
 * temperatures, normals, precipitation, a description, an icon, a warning type and a Celsius flag.
 * Every value sits in a private field behind a plain get/set property with no checks. Only the
 * parameterless constructor exists, so callers set the values one by one after creating an
 * instance. IsEmpty is worked out from four of those values each time it is read.
 */
using DORLALIA.Services.Foundation.Common;
using System;

namespace DORLALIA.Services.Foundation.Weather
{
    public class WeatherHelper
    {
        #region Member Variables

        private int storeID;
        private string storeName;
        private DateTime date;
        /// <summary>
        /// Period, week and day of week are nullable so a row can lack a calendar placement; their
        /// ranges are not checked.
        /// </summary>
        private Nullable<short> period;
        private Nullable<byte> week;
        private Nullable<byte> dayOfWeek;
        private Nullable<decimal> temperature;
        private Nullable<decimal> feelsLike;
        private Nullable<decimal> normalMaxTemp;
        private Nullable<decimal> normalMinTemp;
        private Nullable<decimal> precipitation;
        private string weatherTypeDescription;
        private string iconID;
        private WarningTypes warningType;
        private bool isCelsius;

        #endregion Member Variables

        #region Properties

        public int StoreID { get { return this.storeID; } set { this.storeID = value; } }
        public string StoreName { get { return this.storeName; } set { this.storeName = value; } }
        public DateTime Date { get { return this.date; } set { this.date = value; } }
        public Nullable<short> Period { get { return this.period; } set { this.period = value; } }
        public Nullable<byte> Week { get { return this.week; } set { this.week = value; } }
        public Nullable<byte> DayOfWeek { get { return this.dayOfWeek; } set { this.dayOfWeek = value; } }
        public Nullable<decimal> Temperature { get { return this.temperature; } set { this.temperature = value; } }
        public Nullable<decimal> FeelsLike { get { return this.feelsLike; } set { this.feelsLike = value; } }
        public Nullable<decimal> NormalMaxTemp { get { return this.normalMaxTemp; } set { this.normalMaxTemp = value; } }
        public Nullable<decimal> NormalMinTemp { get { return this.normalMinTemp; } set { this.normalMinTemp = value; } }
        public Nullable<decimal> Precipitation { get { return this.precipitation; } set { this.precipitation = value;  } }
        public string WeatherTypeDescription { get { return this.weatherTypeDescription; } set { this.weatherTypeDescription = value; } }
        public string IconID { get { return this.iconID; } set { this.iconID = value; } }
        public WarningTypes WarningType { get { return this.warningType; } set { this.warningType = value; } }
        public bool IsCelsius { get { return this.isCelsius; } set { this.isCelsius = value; } }
        /// <summary>
        /// True only when temperature and feels-like both lack values and the description and icon
        /// ID are both null or empty. Store, date, period, normals and precipitation are ignored,
        /// so a row with Precipitation 2.5 and nothing else still counts as empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                bool temperature = !this.temperature.HasValue;
                bool feelsLike = !this.feelsLike.HasValue;
                bool description = String.IsNullOrEmpty(this.weatherTypeDescription);
                bool icon = String.IsNullOrEmpty(this.iconID);
                return (temperature && feelsLike && description && icon); // If all of these are null, the column is empty
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Store ID -1 and DateTime.MinValue mark an unset store and date. All optional values
        /// start null, the warning type is None and isCelsius starts true.
        /// </summary>
        public WeatherHelper()
        {
            this.storeID = -1;
            this.storeName = null;
            this.date = DateTime.MinValue;
            this.period = null;
            this.week = null;
            this.dayOfWeek = null;
            this.temperature = null;
            this.feelsLike = null;
            this.normalMaxTemp = null;
            this.normalMinTemp = null;
            this.precipitation = null;
            this.weatherTypeDescription = null;
            this.iconID = null;
            this.warningType = WarningTypes.None;
            this.isCelsius = true;
        }

        #endregion Constructors
    }
}
