/*
 * Pairs a FiscalWeek with sales, open hours, a button label and an events flag, and exposes string
 * views of them for a T4TS-generated TypeScript interface. The date and week strings are read
 * through the wrapped FiscalWeek, so it must be assigned before any of them is read.
 */
using System;

namespace DORLALIA.Services.Foundation.Base.Fiscal
{
    [T4TS.TypeScriptInterface]
    public class FiscalWeekWithData
    {
        #region Variables

        private FiscalWeek fiscalWeek;
        private Double sales;
        private Double openHours;

        private string buttonString;

        private bool hasEvents;

        #endregion

        #region Properties

        /// <summary>
        /// Dereferences fiscalWeek, so on an instance built with the parameterless constructor this
        /// throws NullReferenceException until FiscalWeek is set; StartingDate, WeekString and both
        /// WithWeek properties share this precondition.
        /// </summary>
        public string EndingDate
        {
            get { return fiscalWeek.WeekEndingDate.ToShortDateString(); }
        }

        public string StartingDate
        {
            get { return fiscalWeek.WeekStartingDate.ToShortDateString(); }
        }

        public string WeekString
        {
            get { return fiscalWeek.Week.ToString(); }
        }

        /// <summary>
        /// Double.ToString() uses the current culture, so 1250.5 becomes "1250.5" under a culture
        /// with a period separator and "1250,5" under one with a comma; HoursString behaves the
        /// same.
        /// </summary>
        public string SalesString
        {
            get { return sales.ToString(); }
        }

        public string HoursString
        {
            get { return openHours.ToString(); }
        }

        public string WeekStartingDateWithWeek
        {
            get { return fiscalWeek.WeekStartingDate.ToShortDateString() + " (" + fiscalWeek.Week.ToString() + ")"; }
        }

        public string WeekEndingDateWithWeek
        {
            get { return fiscalWeek.WeekEndingDate.ToShortDateString() + " (" + fiscalWeek.Week.ToString() + ")"; }
        }

        public FiscalWeek FiscalWeek { get { return fiscalWeek; } set { fiscalWeek = value; } }
        public Double Sales { get { return sales; } set { sales = value; } }
        public Double OpenHours { get { return openHours; } set { openHours = value; } }
        public string ButtonString { get { return buttonString; } set { buttonString = value; } }
        public bool HasEvents { get { return hasEvents; } set { hasEvents = value; } }

        #endregion

        #region Constructors

        /// <summary>
        /// sets the defaults
        /// </summary>
        public FiscalWeekWithData()
        {
            // fiscalWeek and buttonString stay null and hasEvents false here, whereas the other
            // constructor sets buttonString to an empty string.
            this.sales = 0;
            this.openHours = 0;
        }

        /// <summary>
        /// Sets all fields
        /// </summary>
        /// <param name="fw"></param>
        /// <param name="sales"></param>
        /// <param name="openHours"></param>
        /// <param name="hasEvents"></param>
        public FiscalWeekWithData(FiscalWeek fw, Double sales, Double openHours, bool hasEvents)
        {
            this.fiscalWeek = fw;
            this.sales = sales;
            this.openHours = openHours;
            this.buttonString = "";
            this.hasEvents = hasEvents;
        }

        #endregion
    }
}
