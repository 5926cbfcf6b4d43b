/*
 * Wraps a list of KPIDataRow objects and rewrites the "Date" entry in each row's Data dictionary
 * as a display label, tagged with NumberFormats.DateWithFiscalPeriod. The label is a short date
 * followed by a fiscal number in parentheses, except in the custom variant, which shows the end
 * date alone. The week and custom variants take their dates from the caller and add the entry when
 * it is missing. The two period variants instead read the DateTime already stored under "Date" and
 * replace it with the string. Rows are changed in place, and the two-row and one-row methods do
 * nothing when the count differs.
 */
using System;
using System.Collections.Generic;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.Base.KPIs;
using T4TS;

namespace DORLALIA.Services.Foundation.Statistics
{
    [TypeScriptInterface]
    public class KPIDataRowCollection
    {
        private List<KPIDataRow> gridItemDataRow;
        public List<KPIDataRow> GridItemDataRow { get { return gridItemDataRow; } set { gridItemDataRow = value; } }

        public KPIDataRowCollection()
        {
            gridItemDataRow = new List<KPIDataRow>();
        }

        /// <summary>
        /// Updates the date field for weeks
        /// </summary>
        /// <param name="previousWeekDate">Previous week date (lower)</param>
        /// <param name="thisWeekDate">This week date (higher)</param>
        public void UpdateDatesForWeeks(DateTime previousWeekDate, DateTime thisWeekDate)
        {
            // This runs only when there are exactly two rows: index 0 is the previous week and
            // index 1 is this week. Each row must hold a "TimeInterval" entry that converts to
            // int, or the lookup or the conversion throws. With a TimeInterval of 12, the label is
            // the short date in the current culture followed by " (12)".
            if (gridItemDataRow.Count == 2)
            {
                int previousWeek = Convert.ToInt32(gridItemDataRow[0].Data["TimeInterval"].Value);
                int thisWeek = Convert.ToInt32(gridItemDataRow[1].Data["TimeInterval"].Value);
                string previousWeekStr = String.Format("{0} ({1})", previousWeekDate.ToShortDateString(),
                    previousWeek);
                string thisWeekStr = String.Format("{0} ({1})",
                    thisWeekDate.ToShortDateString(), thisWeek);
                // An existing entry only has its Value replaced and keeps its NumberFormat and
                // Precision; a missing entry is created with the fiscal-period format and
                // precision 0.
                if (gridItemDataRow[0].Data.ContainsKey("Date"))
                {
                    gridItemDataRow[0].Data["Date"].Value = previousWeekStr;
                }
                else
                {
                    KPIDataValue newKPIDataValue = new KPIDataValue();
                    newKPIDataValue.Value = previousWeekStr;
                    newKPIDataValue.NumberFormat = NumberFormats.DateWithFiscalPeriod;
                    newKPIDataValue.Precision = 0;
                    gridItemDataRow[0].Data.Add("Date", newKPIDataValue);
                }
                if (gridItemDataRow[1].Data.ContainsKey("Date"))
                {
                    gridItemDataRow[1].Data["Date"].Value = thisWeekStr;
                }
                else
                {
                    KPIDataValue newKPIDataValue = new KPIDataValue();
                    newKPIDataValue.Value = thisWeekStr;
                    newKPIDataValue.NumberFormat = NumberFormats.DateWithFiscalPeriod;
                    newKPIDataValue.Precision = 0;
                    gridItemDataRow[1].Data.Add("Date", newKPIDataValue);
                }
            }
        }

        /// <summary>
        /// Updates the date field for period
        /// </summary>
        public void UpdateDatesForPeriod()
        {
            // Both rows must hold a DateTime under "Date" and a "Period" that converts to int.
            // Once "Date" holds the label string the cast fails, so a second call on the same rows
            // throws InvalidCastException.
            if (gridItemDataRow.Count == 2)
            {
                DateTime previousWeekDate = (DateTime)gridItemDataRow[0].Data["Date"].Value;
                int previousWeek = Convert.ToInt32(gridItemDataRow[0].Data["Period"].Value);
                DateTime thisWeekDate = (DateTime)gridItemDataRow[1].Data["Date"].Value;
                int thisWeek = Convert.ToInt32(gridItemDataRow[1].Data["Period"].Value);
                string previousWeekStr = String.Format("{0} ({1})", previousWeekDate.ToShortDateString(),
                    previousWeek);
                string thisWeekStr = String.Format("{0} ({1})",
                    thisWeekDate.ToShortDateString(), thisWeek);

                gridItemDataRow[0].Data["Date"].Value = previousWeekStr;
                gridItemDataRow[0].Data["Date"].NumberFormat = NumberFormats.DateWithFiscalPeriod;

                gridItemDataRow[1].Data["Date"].Value = thisWeekStr;
                gridItemDataRow[1].Data["Date"].NumberFormat = NumberFormats.DateWithFiscalPeriod;
            }
        }

        /// <summary>
        /// Updates the date field for period weeks
        /// </summary>
        public void UpdateDatesForPeriodWeeks()
        {
            // Every row is processed with no count check, so an empty list does nothing. Each row
            // needs a DateTime "Date" and a "Period", and the same one-call limit applies as in
            // UpdateDatesForPeriod.
            foreach (KPIDataRow dataRow in gridItemDataRow)
            {
                DateTime weekDate = (DateTime)dataRow.Data["Date"].Value;
                int week = Convert.ToInt32(dataRow.Data["Period"].Value);
                string weekStr = String.Format("{0} ({1})", weekDate.ToShortDateString(),
                    week);

                dataRow.Data["Date"].Value = weekStr;
                dataRow.Data["Date"].NumberFormat = NumberFormats.DateWithFiscalPeriod;
            }
        }

        /// <summary>
        /// Updates the date field for a custom range
        /// </summary>
        public void UpdateDatesForCustom(DateTime startDate, DateTime endDate)
        {
            // This runs only when there is exactly one row, and the label is the end date alone
            // with no number in parentheses.
            if (gridItemDataRow.Count == 1)
            {
                string customWeekStr = String.Format("{0}", endDate.ToShortDateString());
                if (gridItemDataRow[0].Data.ContainsKey("Date"))
                {
                    gridItemDataRow[0].Data["Date"].Value = customWeekStr;
                }
                else
                {
                    KPIDataValue newKPIDataValue = new KPIDataValue();
                    newKPIDataValue.Value = customWeekStr;
                    newKPIDataValue.NumberFormat = NumberFormats.DateWithFiscalPeriod;
                    newKPIDataValue.Precision = 0;
                    gridItemDataRow[0].Data.Add("Date", newKPIDataValue);
                }
            }
        }
    }
}
