/*
 * Holds one payroll start date and a flag for whether it has already been saved.
 * PayrollCalendar.AddDateToPayrollCalendar creates these entries and updates the flag on existing
 * ones.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
    [TypeScriptInterface]
    public class PayrollCalendarDate
    {
        private DateTime startDate;
        private Boolean isAlreadySaved;

        public DateTime StartDate
        {
            get { return this.startDate; }
            set { this.startDate = value; }
        }

        public Boolean IsAlreadySaved
        {
            get { return this.isAlreadySaved; }
            set { this.isAlreadySaved = value; }
        }

        public PayrollCalendarDate()
        {
            // DateTime.MaxValue stands for a date not yet set, so an unset instance sorts after
            // every real date.
            this.startDate = DateTime.MaxValue;
            this.isAlreadySaved = false;
        }

        public PayrollCalendarDate(DateTime startDate, Boolean isAlreadySaved)
        {
            this.startDate = startDate;
            this.isAlreadySaved = isAlreadySaved;
        }
    }
}
