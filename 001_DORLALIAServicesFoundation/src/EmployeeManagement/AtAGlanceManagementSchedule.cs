/*
 * Represents one manager's scheduled block for an at-a-glance view: employee, store, start and end
 * times, activity, flag and an optional file ID. DataContract serialization uses the lowercase
 * fields marked as data members, in a fixed order. The PascalCase properties read and write those
 * same fields for C# callers. Instances sort by start time through IComparable, so a list of them
 * can be ordered with List.Sort.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// A schedule class representing managers and their schedules
    /// </summary>
    [TypeScriptInterface]
    [DataContract]
    public class AtAGlanceManagementSchedule : IComparable
    {
        /// <summary>
        /// Only these [DataMember] properties are written by DataContract serialization, and the
        /// Order values fix their sequence. Renumbering them changes the serialized layout.
        /// </summary>
        [DataMember(Order = 0)]
        public string activityName { get; set; }
        [DataMember(Order = 1)]
        public int employeeID { get; set; }
        [DataMember(Order = 2)]
        public TimeSpan end { get; set; }
        [DataMember(Order = 3)]
        public bool hasFlag { get; set; }
        [DataMember(Order = 4)]
        public string name { get; set; }
        [DataMember(Order = 5)]
        public string schFlag { get; set; }
        [DataMember(Order = 6)]
        public TimeSpan start { get; set; }
        [DataMember(Order = 7)]
        public int storeID { get; set; }
        [DataMember(Order = 8)]
        public string store { get; set; }
        [DataMember(Order = 9)]
        public string employee { get; set; }
        [DataMember(Order = 10)]
        public int? fileID { get; set; }

        /// <summary>
        /// Each PascalCase property forwards to the lowercase field of the same name, so both names
        /// show the same value.
        /// </summary>
        public int EmployeeID { get { return employeeID; } set { employeeID = value; } }
        public string Name { get { return name; } set { name = value; } }
        public TimeSpan Start { get { return start; } set { start = value; } }
        public TimeSpan End { get { return end; } set { end = value; } }
        public string SchFlag { get { return schFlag; } set { schFlag = value; } }
        public string ActivityName { get { return activityName; } set { activityName = value; } }
        public bool HasFlag { get { return hasFlag; } set { hasFlag = value; } }
        public int StoreID { get { return storeID; } set { storeID = value; } }
        public string Store { get { return store; } set { store = value; } }
        public string Employee { get { return employee; } set { employee = value; } }
        public int? FileID { get { return fileID; } set { fileID = value; } }

        /// <summary>
        /// Marks an unset schedule with -1 IDs and TimeSpan.MinValue times, so an unset entry sorts
        /// before any entry whose start was set.
        /// </summary>
        public AtAGlanceManagementSchedule()
        {
            employeeID = -1;
            name = string.Empty;
            start = TimeSpan.MinValue;
            end = TimeSpan.MinValue;
            schFlag = string.Empty;
            activityName = string.Empty;
            hasFlag = false;
            storeID = -1;
            store = null;
            employee = null;
            fileID = -1;
        }

        /// <summary>
        /// Sets identity, times and store. schFlag and activityName start empty and hasFlag starts
        /// false; they are filled afterward through their properties. fileID is -1 when the
        /// argument is omitted.
        /// </summary>
        public AtAGlanceManagementSchedule(int employeeID, string name, TimeSpan start, TimeSpan end, int storeID, string store, string employee, int fileID = -1)
        {
            this.employeeID = employeeID;
            this.name = name;
            this.start = start;
            this.end = end;
            this.schFlag = string.Empty;
            this.activityName = string.Empty;
            this.hasFlag = false;
            this.storeID = storeID;
            this.store = store;
            this.employee = employee;
            this.fileID = fileID;
        }

        public int CompareTo(object atAGlanceSchedule)
        {
            return Compare(this, atAGlanceSchedule);
        }

        /// <summary>
        /// Orders by Start alone and ignores End. For starts of 08:00 and 09:30 the result is -1,
        /// and equal starts return 0 whatever else differs. Both arguments are cast directly, so a
        /// null or an object of another type throws instead of returning a value.
        /// </summary>
        private int Compare(object a, object b)
        {
            AtAGlanceManagementSchedule first = (AtAGlanceManagementSchedule)a;
            AtAGlanceManagementSchedule second = (AtAGlanceManagementSchedule)b;

            if (first.Start > second.Start)
            {
                return 1;
            }

            if (first.Start < second.start)
            {
                return -1;
            }
            return 0;
        }
    }
}
