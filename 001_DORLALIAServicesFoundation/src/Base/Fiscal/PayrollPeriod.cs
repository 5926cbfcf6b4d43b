/*
 * Holds one payroll period: its ID, the payroll calendar it belongs to, its start and end dates
 * and its pay date, marked for T4TS TypeScript generation.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Fiscal
{
    [TypeScriptInterface]
    public class PayrollPeriod
    {

        private int payrollPeriodID;
        public int PayrollPeriodID
        {
            get { return payrollPeriodID; }
            set { payrollPeriodID = value; }
        }

        private short payrollCalendarID;
        public short PayrollCalendarID
        {
            get { return payrollCalendarID; }
            set { payrollCalendarID = value;}
        }

        private DateTime startDate;
        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        private DateTime endDate;
        public DateTime EndDate
        {
            get
            {
                return endDate;
            }
            set
            {
                endDate = value;
            }
        }

        private DateTime payDate;
        public DateTime PayDate
        {
            get { return payDate; }
            set { payDate = value; }
        }

        public PayrollPeriod()
        {
            // IDs start at -1, the start date at the earliest DateTime and the end and pay dates
            // at the latest, so an unset period spans the full DateTime range.
            payrollPeriodID = -1;
            payrollCalendarID = -1;

            startDate = DateTime.MinValue;
            endDate = DateTime.MaxValue;
            payDate = DateTime.MaxValue;
        }

        /// <summary>
        /// Copies the arguments as given; nothing checks that startDate is before endDate or where
        /// payDate falls.
        /// </summary>
        public PayrollPeriod(int payrollPeriodID, short payrollCalendarID, DateTime startDate, DateTime endDate, DateTime payDate)
        {
            this.payrollPeriodID = payrollPeriodID;
            this.payrollCalendarID = payrollCalendarID;

            this.startDate = startDate;
            this.endDate = endDate;
            this.payDate = payDate;
        }
    }
}
