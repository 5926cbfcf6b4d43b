/*
 * Attaches note text from StatisticsNote objects to KPI data rows under the key "Note". The
 * single-row overload matches the row's TimeInterval to the note's week; the list overload matches
 * each row's Date to a note's LocalDate and takes the first match only.
 */
using DORLALIA.Services.Foundation.Statistics;

using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.Base.KPIs
{
    public class KPINotesInserter
    {
        public static void AddStatisticsNotes(KPIDataRow kpiData, StatisticsNote statisticsNote)
        {
            // The cast unboxes, so TimeInterval must hold a boxed byte; any other stored type
            // throws InvalidCastException.
            if ((byte)kpiData.Data["TimeInterval"].Value == statisticsNote.Week)
            {
                var newData = new KPIDataValue();
                newData.Value = statisticsNote.Notes;
                kpiData.Data.Add("Note", newData);
            }
        }

        public static void AddStatisticsNotes(List<KPIDataRow> kpiDataRows, List<StatisticsNote> statisticsNotes)
        {
            foreach (KPIDataRow kpiData in kpiDataRows)
            {
                for (int i = 0; i < statisticsNotes.Count; i++)
                {
                    // DateTime equality compares ticks, so a note on the same day but at a
                    // different time does not match.
                    if ((DateTime)kpiData.Data["Date"].Value == statisticsNotes[i].LocalDate)
                    {
                        var newData = new KPIDataValue();
                        newData.Value = statisticsNotes[i].Notes;
                        kpiData.Data.Add("Note", newData);
                        break;
                    }
                }
            }
        }
    }
}
