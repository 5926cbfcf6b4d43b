/*
 * Holds one weather reading for a date: current and feels-like temperatures, daily max and min,
 * seasonal normals, a description, an icon ID, a warning type and a Celsius flag. It is marked for
 * T4TS, so a TypeScript interface is generated from its public properties. IsEmpty is derived on
 * each read from four of those values, and the full constructor assigns every argument without
 * checks.
 */
using DORLALIA.Services.Foundation.Common;
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Weather
{
    [TypeScriptInterface()]
    public class WeatherDataValue
    {
        #region Member Variables

        private DateTime date;
        private Nullable<decimal> temperature;
        private Nullable<decimal> feelsLike;
        private Nullable<decimal> maxTemp;
        private Nullable<decimal> minTemp;
        private Nullable<decimal> normalMaxTemp;
        private Nullable<decimal> normalMinTemp;
        private string weatherTypeDescription;
        private string iconID;
        private WarningTypes warningType;
        /// <summary>
        /// Units flag for the temperature values, which are stored as given and never converted
        /// here.
        /// </summary>
        private bool isCelsius;

        #endregion Member Variables

        #region Properties

        public DateTime Date { get { return this.date; } set { this.date = value; } }
        public Nullable<decimal> Temperature { get { return this.temperature; } set { this.temperature = value; } }
        public Nullable<decimal> FeelsLike { get { return this.feelsLike; } set { this.feelsLike = value; } }
        public Nullable<decimal> MaxTemp { get { return this.maxTemp; } set { this.maxTemp = value; } }
        public Nullable<decimal> MinTemp { get { return this.minTemp; } set { this.minTemp = value; } }
        public Nullable<decimal> NormalMaxTemp { get { return this.normalMaxTemp; } set { this.normalMaxTemp = value; } }
        public Nullable<decimal> NormalMinTemp { get { return this.normalMinTemp; } set { this.normalMinTemp = value; } }
        public string WeatherTypeDescription { get { return this.weatherTypeDescription; } set { this.weatherTypeDescription = value; } }
        public string IconID { get { return this.iconID; } set { this.iconID = value; } }
        public WarningTypes WarningType { get { return this.warningType; } set { this.warningType = value; } }
        public bool IsCelsius { get { return this.isCelsius; } set { this.isCelsius = value; } }
        /// <summary>
        /// True only when all four display values are missing: no temperature, no feels-like, and a
        /// null or empty description and icon ID. The max, min and normal temperatures and the
        /// warning type are not consulted. So a value with MaxTemp 25 but none of the four still
        /// counts as empty, while a value whose only content is an icon ID "x" does not.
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
        /// Starts at DateTime.MinValue with every reading null and no warning. isCelsius is set to
        /// true here, although the language default for a bool is false, so code that uses this
        /// constructor gets Celsius.
        /// </summary>
        public WeatherDataValue()
        {
            this.date = DateTime.MinValue;
            this.temperature = null;
            this.feelsLike = null;
            this.maxTemp = null;
            this.minTemp = null;
            this.normalMaxTemp = null;
            this.normalMinTemp = null;
            this.weatherTypeDescription = null;
            this.iconID = null;
            this.warningType = WarningTypes.None;
            this.isCelsius = true;
        }

        public WeatherDataValue(DateTime date, Nullable<decimal> temperature, Nullable<decimal> feelsLike, Nullable<decimal> maxTemp, Nullable<decimal> minTemp, Nullable<decimal> normalMaxTemp, Nullable<decimal> normalMinTemp, string weatherTypeDescription, string iconID, WarningTypes warningType, bool isCelsius)
        {
            this.date = date;
            this.temperature = temperature;
            this.feelsLike = feelsLike;
            this.maxTemp = maxTemp;
            this.minTemp = minTemp;
            this.normalMaxTemp = normalMaxTemp;
            this.normalMinTemp = normalMinTemp;
            this.weatherTypeDescription = weatherTypeDescription;
            this.iconID = iconID;
            this.warningType = warningType;
            this.isCelsius = isCelsius;
        }

        #endregion Constructors
    }
}
