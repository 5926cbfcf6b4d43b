/*
 * Turns a collection of KPI data rows into a DataTable and lets callers read cells, read a per-row
 * color and store a note. CreateDataTable stores the KPI list and a fresh table in fields, which
 * AddColumns, AddRows and CalculateToTargetColor then use, so each call replaces the previous
 * table. Columns come from the keys of the first data row, plus "ToTargetColor" and "Note". Each
 * row's color compares rounded NetSales against T_NetSales using the NetSales KPI's tolerances.
 * The other public methods take the table back as an object and cast it to DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xamarin.Forms;
using DORLALIA.Services.Foundation.Base.KPIs;
using DORLALIA.Services.Foundation.Statistics;
using ElvoRa.Interfaces;
using ElvoRa.Droid.Helpers;

[assembly: Dependency(typeof(DataTableHelper))]
namespace ElvoRa.Droid.Helpers
{
    public class DataTableHelper : IDataTableHelper
    {
        /// <summary>
        /// Table being built by the current CreateDataTable call; the row helpers write into it.
        /// </summary>
        DataTable table;
        IEnumerable<KPI> kpis;

        public DataTableHelper()
        {

        }

        /// <summary>
        /// An empty or null-row collection yields a table with no columns at all, not even
        /// ToTargetColor or Note.
        /// </summary>
        public object CreateDataTable(KPIDataRowCollection data, IEnumerable<KPI> kpis)
        {
            table = new DataTable();
            this.kpis = kpis;

            if (data.GridItemDataRow != null && data.GridItemDataRow.Count > 0)
            {
                AddColumns(data.GridItemDataRow[0]);
                AddRows(data, kpis);
            }

            return table;
        }

        void AddColumns(KPIDataRow rows)
        {
            foreach (KeyValuePair<string, KPIDataValue> col in rows.Data) //Agregando Columnas de KPIs
            {
                // The column name is col.Key either way, because a KPI only matches when its Name
                // equals that key.
                var kpi = kpis.Where(x => x.Name == col.Key).FirstOrDefault();

                if(kpi == null)
                {
                    DataColumn dataColumn = new DataColumn(col.Key, typeof(object));
                    table.Columns.Add(dataColumn);
                }
                else
                {
                    DataColumn dataColumn = new DataColumn(kpi.Name, typeof(object));
                    table.Columns.Add(dataColumn);
                }
                
            }

            var toTargetColor = new DataColumn("ToTargetColor", typeof(object));
            table.Columns.Add(toTargetColor);

            // The check lets a data key named "Note" double as the note column instead of adding a
            // duplicate, which Columns.Add would reject.
            if (!table.Columns.Contains("Note"))
            {
                var note = new DataColumn("Note", typeof(object));
                table.Columns.Add(note);
            }
        }

        void AddRows(KPIDataRowCollection data, IEnumerable<KPI> kpis)
        {
            foreach (KPIDataRow row in data.GridItemDataRow)
            {
                DataRow dataTableRow = table.NewRow();

                // Every key here must exist among the first row's keys, or the DataRow indexer
                // throws; keys a row lacks stay DBNull.
                foreach (KeyValuePair<string, KPIDataValue> col in row.Data) //Ponerle valor a la columna actual
                {
                    dataTableRow[col.Key] = col.Value.Value;
                }

                // The color only depends on the NetSales KPI; without it every row gets the
                // default hex.
                var net = kpis.Where(x => x.Name == "NetSales").FirstOrDefault();

                if (net != null)
                {
                    var color = CalculateToTargetColor(dataTableRow, net);

                    dataTableRow["ToTargetColor"] = color;
                }
                else
                {
                    dataTableRow["ToTargetColor"] = "#FFFFFF";
                }

                table.Rows.Add(dataTableRow);
            }
        }

        /// <summary>
        /// Returns null when the table isn't a DataTable or lacks the column; an out-of-range row
        /// index throws.
        /// </summary>
        public object GetRowData(int row, string col, object table)
        {
            var dataTable = table as DataTable;

            if(dataTable != null)
            {
                if (dataTable.Columns.Contains(col))
                {
                    return dataTable.Rows[row][col];
                }
            }
            return null;
        }

        public Xamarin.Forms.Color GetToTargetColor(int row, object table)
        {
            var dataTable = table as DataTable;

            if(dataTable != null)
            {
                return Xamarin.Forms.Color.FromHex(Convert.ToString(dataTable.Rows[row]["ToTargetColor"]));
            }

            return Xamarin.Forms.Color.FromHex("#FFFFFF");
        }

        /// <summary>
        /// Example with target 100, NegativeTolerance 10, PositiveTolerance 5: the band is 90 to
        /// 105, so sales 95 gives orangeColor, 110 gives redColor and exactly 100 gives blueColor.
        /// </summary>
        string CalculateToTargetColor(DataRow row, KPI kpi)
        {
            var blueColor = "#6aeb75";
            var orangeColor = "#fed71a";
            var redColor = "#fe3324";
            var defaultColor = "#FFFFFF";


            double netSales = 0;
            double netSalesTarget = 0;

            DataColumnCollection columns = row.Table.Columns;

            // This reads the NetSales column directly, so the table must have one; a null or
            // DBNull value counts as 0.
            if (row["NetSales"] != null && row["NetSales"] != DBNull.Value)
            {
                netSales = Convert.ToDouble(row["NetSales"]);
            }

            if (columns.Contains("T_NetSales") )
            {
                if (row["T_NetSales"] != null && row["T_NetSales"] != DBNull.Value)
                {
                    netSalesTarget = Convert.ToDouble(row["T_NetSales"]);
                }
            }

            // Precision is cast to int and must fit Math.Round's 0 to 15 digit range.
            double roundNetSales = Math.Round(netSales, (int)kpi.Precision);
            double roundNetSalesTarget = Math.Round(netSalesTarget, (int)kpi.Precision);

            // A zero target or an exact hit is always blueColor, so the tolerance branches never
            // divide or compare against zero.
            if (roundNetSalesTarget == 0 || roundNetSales == roundNetSalesTarget)
            {
                defaultColor = blueColor;
            }
            else
            {
                double positiveToleranceTotal = roundNetSalesTarget - ((kpi.NegativeTolerance / 100d) * roundNetSalesTarget);
                double negativeToleranceTotal = roundNetSalesTarget + ((kpi.PositiveTolerance / 100d) * roundNetSalesTarget);

                if (kpi.PositiveTolerance > 0 && kpi.NegativeTolerance > 0)
                {
                    if (roundNetSales >= positiveToleranceTotal && roundNetSales <= negativeToleranceTotal)
                    {
                        defaultColor = orangeColor;
                    }
                    else
                    {
                        defaultColor = redColor;
                    }
                }
                else if (kpi.NegativeTolerance > 0)
                {
                    if (roundNetSales >= roundNetSalesTarget)
                    {
                        defaultColor = blueColor;
                    }
                    else if (roundNetSales >= positiveToleranceTotal)
                    {
                        defaultColor = orangeColor;
                    }
                    else
                    {
                        defaultColor = redColor;
                    }
                }
                else if (kpi.PositiveTolerance > 0)
                {
                    if (roundNetSales <= roundNetSalesTarget)
                    {
                        defaultColor = blueColor;
                    }
                    else if (roundNetSales <= negativeToleranceTotal)
                    {
                        defaultColor = orangeColor;
                    }
                    else
                    {
                        defaultColor = redColor;
                    }
                }
                else
                {
                    defaultColor = blueColor;
                }

            }
            return defaultColor;
        }

        public void SaveNote(string note, object table, int row)
        {
            // Any failure, such as a null or non-DataTable argument, a bad row index or no Note
            // column, is swallowed and the note is dropped.
            try
            {
                (table as DataTable).Rows[row]["Note"] = note;
            }
            catch
            {

            }
        }
    }
}
