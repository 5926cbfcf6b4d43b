/*
 * Holds one date range of a report: its type code, optional start and end dates or event id,
 * whether it is the default, its position, and the columns computed over that range. Start, end
 * and event are nullable and start null. Nothing in the class checks that start precedes end or
 * that a date or event is present.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DORLALIA.Services.Foundation.Reporting
{
    [T4TS.TypeScriptInterface]
    public class ReportDateRange
    {
        #region Members
        private int reportDateRangeID;
        private byte type;
        private DateTime? startDate;
        private DateTime? endDate;
        private int? eventID;
        private bool isDefault;
        private byte position;
        private List<ReportColumn> columns;
        #endregion

        #region Properties
        public int ReportDateRangeID
        {
            get { return this.reportDateRangeID; }
            set { this.reportDateRangeID = value; }
        }
        public byte Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
        public DateTime? StartDate
        {
            get { return this.startDate; }
            set { this.startDate = value; }
        }
        public DateTime? EndDate
        {
            get { return this.endDate; }
            set { this.endDate = value; }
        }

        public int? EventID
        {
            get { return this.eventID; }
            set { this.eventID = value; }
        }
        public bool IsDefault
        {
            get { return this.isDefault; }
            set { this.isDefault = value; }
        }
        
        public byte Position
        {
            get { return this.position; }
            set { this.position = value; }
        }
        public List<ReportColumn> Columns
        {
            get { return this.columns; }
            set { this.columns = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Columns starts as an empty list owned by this range, so columns can be added directly;
        /// id -1 and the 255 type and position codes are the constructor defaults.
        /// </summary>
        public ReportDateRange()
        {
            reportDateRangeID = -1;
            type = (byte)255;
            startDate = null;
            endDate = null;
            eventID = null;
            isDefault = false;
            position = 255;
            columns = new List<ReportColumn>();
        }
        #endregion
    }
}
