/*
 * Holds the weather for one slot of a site's day: UTC and local times, slot number, temperatures,
 * weather type, icon, a list of warning IDs and a warning type. Each constructor creates the
 * warnings list, which is exposed only through a getter, and GetWarnings turns it into a
 * comma-separated string. IsEmpty tests four readings, using the weather type ID where the other
 * weather classes test a description.
 */
using DORLALIA.Services.Foundation.Common;
using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.Weather
{
    public class WeatherSlot
    {
        #region Member Variables

        private int siteID;
        private DateTime utcDate;
        private DateTime localDate;
        private Int16 slot;
        private Nullable<decimal> temperature;
        private Nullable<decimal> feelsLike;
        private Nullable<int> weatherTypeID;
        private string iconID;
        private List<int> warnings;
        private WarningTypes warningType;

        #endregion Member Variables

        #region Properties

        public int SiteID { get { return this.siteID; } set { this.siteID = value; } }
        public DateTime UTCDate { get { return this.utcDate; } set { this.utcDate = value; } }
        public DateTime LocalDate { get { return this.localDate; } set { this.localDate = value; } }
        public Int16 Slot { get { return this.slot; } set { this.slot = value; } }
        public Nullable<decimal> Temperature { get { return this.temperature; } set { this.temperature = value; } }
        public Nullable<decimal> FeelsLike { get { return this.feelsLike; } set { this.feelsLike = value; } }
        public Nullable<int> WeatherTypeID { get { return this.weatherTypeID; } set { this.weatherTypeID = value; } }
        public string IconID { get { return this.iconID; } set { this.iconID = value; } }
        /// <summary>
        /// Returns the internal list itself, so callers add or remove warning IDs on it directly;
        /// the list cannot be replaced.
        /// </summary>
        public List<int> Warnings { get { return this.warnings; } }
        public WarningTypes WarningType { get { return this.warningType; } set { this.warningType = value; } }
        /// <summary>
        /// True only when temperature, feels-like and weather type ID all lack values and the icon
        /// ID is null or empty. Warnings and the warning type are not consulted, so a slot that has
        /// warnings but none of those four still counts as empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                bool temperature = !this.temperature.HasValue;
                bool feelsLike = !this.feelsLike.HasValue;
                bool description = !this.weatherTypeID.HasValue;
                bool icon = String.IsNullOrEmpty(this.iconID);
                return (temperature && feelsLike && description && icon); // If all of these are null, the slot is empty
            }
        }

        #endregion Properties

        #region Constructors

        public WeatherSlot()
        {
            this.siteID = -1;
            this.utcDate = DateTime.MinValue;
            this.localDate = DateTime.MinValue;
            this.slot = 0;
            this.temperature = null;
            this.feelsLike = null;
            this.weatherTypeID = null;
            this.iconID = null;
            this.warnings = new List<int>();
            this.warningType = WarningTypes.None;
        }

        /// <summary>
        /// Copies warningIDs into a fresh list, so later changes to the caller's list do not reach
        /// this slot. A null warningIDs throws a NullReferenceException in the foreach.
        /// </summary>
        public WeatherSlot(int siteID, DateTime utcDate, DateTime localDate, Int16 slot, Nullable<decimal> temperature, Nullable<decimal> feelsLike, Nullable<int> weatherTypeID, string iconID, List<int> warningIDs, WarningTypes warningType)
        {
            this.siteID = siteID;
            this.utcDate = utcDate;
            this.localDate = localDate;
            this.slot = slot;
            this.temperature = temperature;
            this.feelsLike = feelsLike;
            this.weatherTypeID = weatherTypeID;
            this.iconID = iconID;
            this.warnings = new List<int>();
            foreach (int warning in warningIDs)
                this.warnings.Add(warning);
            this.warningType = warningType;
        }

        #endregion Constructors

        #region Functions

        /// <summary>
        /// Appends each ID followed by a comma, except the last, which goes without one. So [3, 7,
        /// 12] gives "3,7,12", a single 5 gives "5" and an empty list gives an empty string.
        /// </summary>
        public string GetWarnings()
        {
            System.Text.StringBuilder warningString = new System.Text.StringBuilder();

            for (int i = 0; i < this.warnings.Count; i++)
            {
                if (i == (this.warnings.Count - 1))
                    warningString.Append(this.warnings[i]);
                else
                    warningString.AppendFormat("{0},", this.warnings[i]);
            }

            return warningString.ToString();
        }

        #endregion Functions
    }
}
