using System.Collections.Generic;
using DORLALIA.Services.Foundation.Base.KPIs;
using DORLALIA.Services.Foundation.Statistics;
using Xamarin.Forms;

namespace ElvoRa.Interfaces
{
    /// <summary>
    /// Builds the statistics grid's table from KPI rows, with a to-target colour and a note per row.
    /// The table is passed around as object so shared code need not know its type.
    /// </summary>
    public interface IDataTableHelper
    {
        object CreateDataTable(KPIDataRowCollection data, IEnumerable<KPI> kpis);

        object GetRowData(int row, string col, object table);

        Color GetToTargetColor(int row, object table);

        void SaveNote(string note, object table, int row);
    }
}
