/*
 * Collects the tables and columns a report draws on, as a map from table name to SourceTable.
 * Append adds one 'Table.Column' reference, Merge copies tables of one kind (current or last-year)
 * from another Source, and MergeTarget adds a named column directly. Last-year tables carry an LY
 * prefix in their stored name. Name drops that prefix, so current and last-year columns of the
 * same table can share one key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORLALIA.Services.Foundation.Common;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace DORLALIA.Services.Foundation.Reporting
{
    public class Source
    {
        Dictionary<string, SourceTable> tables;
        public Dictionary<string, SourceTable> Tables
        {
            get { return tables; }
            set { tables = value; }
        }
        public Source()
        {
            tables = new Dictionary<string, SourceTable>();
        }

        /// <summary>
        /// Splits on dots and uses only the first two parts: 'Sales.Amount' adds column Amount
        /// under table Sales, and repeats are ignored. A name with no dot throws
        /// IndexOutOfRangeException at parts[1].
        /// </summary>
        public void Append(string name)
        {
            string[] parts = name.Split('.');
            string table = parts[0];
            string column = parts[1];

            if (!this.tables.ContainsKey(table))
                this.tables.Add(table, new SourceTable(table));

            if (!this.tables[table].Columns.Contains(column))
                this.tables[table].Columns.Add(column);
        }

        /// <summary>
        /// Takes only tables whose IsLY equals the LY flag, keyed by the prefix-free Name, so with
        /// LY true a table stored as 'LYSales' merges into 'Sales'. A table not yet present is
        /// added as the same object, not a copy, so later column additions here also appear in
        /// anotherSource.
        /// </summary>
        public void Merge(Source anotherSource, bool LY = false)
        {
            foreach (var sTable in anotherSource.Tables.Values)
            {
                if (LY && sTable.IsLY)
                {
                    if (!tables.ContainsKey(sTable.Name))
                        tables.Add(sTable.Name, sTable);

                    foreach (var column in sTable.Columns)
                    {
                        if (!tables[sTable.Name].Columns.Contains(column))
                            tables[sTable.Name].Columns.Add(column);
                    }
                }

                if (!LY && !sTable.IsLY)
                {
                    if (!tables.ContainsKey(sTable.Name))
                        tables.Add(sTable.Name, sTable);

                    foreach (var column in sTable.Columns)
                    {
                        if (!tables[sTable.Name].Columns.Contains(column))
                            tables[sTable.Name].Columns.Add(column);
                    }
                }
            }
        }
        
        // Adds the given column to the Columns property of the SourceTable with the given name.
        // Adds the SourceTable to the Tables property if it was not previously added.
        public void MergeTarget(string tableName, string targetSource)
        {
            if (!tables.ContainsKey(tableName))
                tables.Add(tableName, new SourceTable(tableName));

            if (!tables[tableName].Columns.Contains(targetSource))
                tables[tableName].Columns.Add(targetSource);
        }
    }
    public class SourceTable
    {
        string name;
        List<string> columns;
        public string Name
        {
            get
            {
                // Removes the prefix 'LY' from the string that represents the name of the table
                if (name.StartsWith("LY"))
                    return name.Substring(2);
                else return name;
            }
            set { name = value; }
        }
        public bool IsLY { get { return name.StartsWith("LY"); } }
        public List<string> Columns
        {
            get { return columns; }
            set { columns = value; }
        }

        /// <summary>
        /// Leaves name and columns null; Name, IsLY and any Columns.Contains call then throw until
        /// both are assigned.
        /// </summary>
        public SourceTable()
        {
            name = null;
            columns = null;
        }
        public SourceTable(string name)
        {
            this.name = name;
            columns=new List<string>();
        }
    }
}
