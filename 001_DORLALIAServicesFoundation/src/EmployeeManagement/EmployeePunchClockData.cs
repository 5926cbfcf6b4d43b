/*
 * Collects clock punches for one employee at one store. The store code and employee number are
 * fixed at construction, and Punches maps each DateTime key to a list of punch items. Only the
 * dictionary reference is read-only, so callers add days and items through the instance they get
 * back.
 */
using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class EmployeePunchClockData
    {
        private string storeCode;
        public string StoreCode
        {
            get { return this.storeCode; }
        }

        private string employeeNumber;
        public string EmployeeNumber
        {
            get { return this.employeeNumber; }
        }

        /// <summary>
        /// Keys match on the exact DateTime value, so two keys on the same day with different times
        /// stay separate entries.
        /// </summary>
        private Dictionary<DateTime, List<EmployeePunchClockItem>> punches;
        public Dictionary<DateTime, List<EmployeePunchClockItem>> Punches
        {
            get { return this.punches; }
        }

        public EmployeePunchClockData(string storeCode, string employeeNumber)
        {
            this.storeCode = storeCode;
            this.employeeNumber = employeeNumber;
            this.punches = new Dictionary<DateTime, List<EmployeePunchClockItem>>();
        }
    }

    public class EmployeePunchClockItem
    {
        private short startSlot;
        public short StartSlot
        {
            get { return this.startSlot; }
            set { this.startSlot = value; }
        }

        private short endSlot;
        public short EndSlot
        {
            get { return this.endSlot; }
            set { this.endSlot = value; }
        }

        /// <summary>
        /// Type has no setter, so the constructor fixes it, while the slots and ActivityID can
        /// change later.
        /// </summary>
        private byte type;
        public byte Type
        {
            get { return this.type; }
        }

        private int activityID;
        public int ActivityID
        {
            get { return this.activityID; }
            set { this.activityID = value; }
        }

        public EmployeePunchClockItem(short startSlot, short endSlot, byte type, int activityID)
        {
            this.startSlot = startSlot;
            this.endSlot = endSlot;
            this.type = type;
            this.activityID = activityID;
        }
    }
}
