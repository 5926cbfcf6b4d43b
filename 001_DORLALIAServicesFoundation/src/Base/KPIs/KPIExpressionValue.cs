/*
 * Holds one KPI value with its calendar coordinates (date, year, season, quarter, period, week,
 * day of week), its name and slot, the store and employee it belongs to, and a dictionary of named
 * data values. The constructor gives each field a marker value so unset coordinates can be told
 * from set ones.
 */
using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.Base.KPIs
{
    public class KPIExpressionValue
    {
        private DateTime date;
        private short year;
        private short season;
        private short quarter;
        private short period;
        private short week;
        private byte dayOfWeek;
        private string name;
        private short slot;
        private int storeID;
        private int employeeID;
        private Dictionary<string, object> dataValues;

        public DateTime Date { get => date; set => date = value; }
        public short Year { get => year; set => year = value; }
        public short Season { get => season; set => season = value; }
        public short Quarter { get => quarter; set => quarter = value; }
        public short Period { get => period; set => period = value; }
        public short Week { get => week; set => week = value; }
        public byte DayOfWeek { get => dayOfWeek; set => dayOfWeek = value; }
        public string Name { get => name; set => name = value; }
        public short Slot { get => slot; set => slot = value; }
        public int StoreID { get => storeID; set => storeID = value; }
        public int EmployeeID { get => employeeID; set => employeeID = value; }
        /// <summary>
        /// There is no setter, so callers read and fill the dictionary created in the constructor,
        /// and the property is never null.
        /// </summary>
        public Dictionary<string, object> DataValues { get => dataValues; }

        public KPIExpressionValue()
        {
            date = DateTime.MinValue;
            year = -1;
            season = -1;
            quarter = -1;
            period = -1;
            week = -1;
            // A byte cannot hold -1, so this field starts at 0 instead of the -1 the other numbers
            // use.
            dayOfWeek = 0;
            name = null;
            slot = -1;
            storeID = -1;
            employeeID = -1;

            // The default comparer makes keys case-sensitive, so "Sales" and "sales" are separate
            // entries.
            dataValues = new Dictionary<string, object>();
        }
    }
}
