using System;

using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.Statistics
{
    /// <summary>
    /// An entity class representing a note attached to a store's statistics for a day.
    /// </summary>
    [Serializable()]
    [TypeScriptInterface]
    public class StatisticsNote
    {
        #region Properties

        #region Populated form database

        /// <summary>
        /// Statistics note ID
        /// </summary>
        public int StatisticsNoteID { get; set; }
        /// <summary>
        /// Global store ID
        /// </summary>
        public int StoreID { get; set; }

        /// <summary>
        /// Global location ID
        /// </summary>
        public int? LocationID { get; set; }

        /// <summary>
        /// Year
        /// </summary>
        public short Year { get; set; }

        /// <summary>
        /// Week number
        /// </summary>
        public byte Week { get; set; }

        /// <summary>
        /// DayOfWeek number
        /// </summary>
        public byte DayOfWeek { get; set; }

        /// <summary>
        /// Local date
        /// </summary>
        public DateTime LocalDate { get; set; }

        /// <summary>
        /// The note text
        /// </summary>
        public string Notes { get; set; }

        public string StoreCode { get; set; }

        public string StoreName { get; set; }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public StatisticsNote()
        {
            this.StatisticsNoteID = -1;
            this.StoreID = -1;
            // LocationID defaults to -1 rather than null, so a new note does not report "no
            // location" as null.
            this.LocationID = -1;
            this.Year = -1;
            this.Week = 0;
            this.DayOfWeek = 0;
            // The default date is the local machine's date when the object is created, not a date
            // from the store.
            this.LocalDate = DateTime.Today;
            this.Notes = string.Empty;
            this.StoreCode = string.Empty;
            this.StoreName = string.Empty;
        }

        /// <summary>
        /// Fully populated constructor 
        /// </summary>
        /// <param name="statisticsNoteID">Statistics note ID</param>
        /// <param name="storeID">Global store id</param>
        /// <param name="locationID">Global location ID</param>
        /// <param name="year">Year</param>
        /// <param name="week">Week number</param>
        /// <param name="dayOfWeek">DayOfWeek number</param>
        /// <param name="localDate">Local date</param>
        /// <param name="notes">The note text</param>
        /// <param name="storeCode">Store code</param>
        /// <param name="storeName">Store name</param>
        public StatisticsNote(int statisticsNoteID, int storeID, int? locationID, short year, byte week, byte dayOfWeek, DateTime localDate, string notes, string storeCode = null, string storeName = null)
        {
            this.StatisticsNoteID = statisticsNoteID;
            this.StoreID = storeID;
            this.LocationID = locationID;
            this.Year = year;
            this.Week = week;
            this.DayOfWeek = dayOfWeek;
            this.LocalDate = localDate;
            this.Notes = notes;
            // storeCode and storeName default to null here, while the parameterless constructor
            // uses empty strings, so callers must handle both.
            this.StoreCode = storeCode;
            this.StoreName = storeName;
        }
        #endregion
    }
}
