/*
 * Holds one dated assignment of an employee to a store, with start and end dates and a key-holder
 * flag. The class is marked for T4TS TypeScript interface generation.
 */
using System;

using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class BorrowedPeriod
    {
        private Int32 storeID;
        private Int32 employeeID;
        private DateTime startDate;
        private DateTime endDate;
        private bool isKeyHolder;

        public Int32 StoreID { get => storeID; set => storeID = value; }
        public Int32 EmployeeID { get => employeeID; set => employeeID = value; }
        public DateTime StartDate { get => startDate; set => startDate = value; }
        public DateTime EndDate { get => endDate; set => endDate = value; }
        public bool IsKeyHolder { get => isKeyHolder; set => isKeyHolder = value; }

        /// <summary>
        /// Leaves every field at its language default, so callers fill it through the setters: IDs
        /// are zero, dates are DateTime.MinValue and the flag is false.
        /// </summary>
        public BorrowedPeriod()
        {
        }

        /// <summary>
        /// Copies the five arguments as given. Nothing checks that endDate falls after startDate or
        /// that the IDs exist.
        /// </summary>
        public BorrowedPeriod(Int32 storeID, 
                              Int32 employeeID, 
                              DateTime startDate, 
                              DateTime endDate,
                              bool isKeyHolder)
        {
            this.storeID = storeID;
            this.employeeID = employeeID;
            this.startDate = startDate;
            this.endDate = endDate;
            this.isKeyHolder = isKeyHolder;
        }
    }
}
