/*
 * Records that an employee is borrowed by a store between a start and end date, with a copy
 * constructor that duplicates a record field by field.
 */
using System;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [T4TS.TypeScriptInterface]
    public class BorrowedEmployee
	{
		private int borrowedEmployeeID;
		private int storeID;
		private int employeeID;
		private DateTime startDate;
		private DateTime endDate;
		
		public int BorrowedEmployeeID
		{
			get { return borrowedEmployeeID; }
			set { borrowedEmployeeID = value; }
		}
		public int StoreID
		{
			get { return storeID; }
			set { storeID = value; }
		}
		public int EmployeeID
		{
			get { return employeeID; }
			set { employeeID = value; }
		}
		public DateTime StartDate
		{
			get { return startDate; }
			set { startDate = value; }
		}
        public DateTime EndDate
		{
			get { return endDate; }
			set { endDate = value; }
		}

        public BorrowedEmployee()
        {
            this.borrowedEmployeeID = -1;
            this.storeID = -1;
            this.employeeID = -1;
            // DateTime.Today gives the current local date at midnight; with both dates set alike,
            // a new record covers a single day, and nothing here checks that EndDate is not
            // earlier than StartDate.
            startDate = DateTime.Today;
            endDate = DateTime.Today;
        }

        /// <summary>
        /// Reads every value from the source without a null check, so it must not be null; all
        /// fields are value types, so the copy shares no state with it.
        /// </summary>
        public BorrowedEmployee(BorrowedEmployee borrowedEmployee)
        {
            borrowedEmployeeID = borrowedEmployee.BorrowedEmployeeID;
            storeID = borrowedEmployee.StoreID;
            employeeID = borrowedEmployee.EmployeeID;
            startDate = borrowedEmployee.StartDate;
            endDate = borrowedEmployee.endDate;
        }
	}
}
