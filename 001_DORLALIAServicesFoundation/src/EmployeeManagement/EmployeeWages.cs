/*
 * Carries a wage amount for one employee on one date; as no constructor is declared, a new
 * instance has Date at DateTime.MinValue, Wages 0.0 and EmployeeID 0.
 */
using System;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [T4TS.TypeScriptInterface]
    public class EmployeeWages
    {
        private DateTime date;
        private double wages;
        private int employeeID;

        public double Wages
        {
            get { return wages; }
            set { wages = value; }
        }

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        public int EmployeeID
        {
            get { return employeeID; }
            set { employeeID = value; }
        }
    }
}
