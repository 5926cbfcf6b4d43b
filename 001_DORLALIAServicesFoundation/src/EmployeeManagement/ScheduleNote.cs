/*
 * Holds a notes string identified by a note ID, a store ID, a year and a week number.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class ScheduleNote
    {
        /// <summary>
        /// The defaults are −1 for the IDs and year, 0 for week and an empty string for notes. The
        /// constructor repeats them, so Notes is non-null unless a caller assigns null.
        /// </summary>
        private int scheduleNoteID = -1;
        private int storeID = -1;
        private short year = -1;
        private byte week = 0;
        private string notes = String.Empty;

        public int ScheduleNoteID { get { return scheduleNoteID; } set { scheduleNoteID = value; } }
        public int StoreID { get { return storeID; } set { storeID = value; } }
        public short Year { get { return year; } set { year = value; } }
        public byte Week { get { return week; } set { week = value; } }
        public string Notes { get { return notes; } set { notes = value; } }


        public ScheduleNote()
        {
            scheduleNoteID = -1;
            storeID = -1;
            year = -1;
            week = 0;
            notes = String.Empty;
        }
    }
}
