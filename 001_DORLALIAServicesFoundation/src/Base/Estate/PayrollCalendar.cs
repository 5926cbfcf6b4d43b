/*
 * Models a payroll calendar as an ID, a description and a list of PayrollCalendarDate entries.
 * AddDateToPayrollCalendar works as an upsert into that list: it looks for an entry with the same
 * start date and updates its saved flag, or appends a new entry when none matches. Both
 * constructors start with an empty list, so entries arrive through that method or by replacing the
 * list through its setter.
 */
using System;
using System.Collections.Generic;
using DORLALIA.Services.Foundation.Common;
using System.Data.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
    [TypeScriptInterface]
    public class PayrollCalendar
    {
        private short payrollCalendarID;
        private string description;
        private List<PayrollCalendarDate> payrollCalendarDates;

        public short PayrollCalendarID
        {
            get { return this.payrollCalendarID; }
            set { this.payrollCalendarID = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        public List<PayrollCalendarDate> PayrollCalendarDates
        {
            get { return this.payrollCalendarDates; }
            set { this.payrollCalendarDates = value; }
        }

        public PayrollCalendar() 
        {
            this.payrollCalendarID = 0;
            this.description = null;
            this.payrollCalendarDates = new List<PayrollCalendarDate>();
        }

        public PayrollCalendar(short payrollCalendarID, string description)
        {
            this.payrollCalendarID = payrollCalendarID;
            this.description = description;
            this.payrollCalendarDates = new List<PayrollCalendarDate>();
        }

        /// <summary>
        /// Matching uses exact DateTime equality on ticks, so midnight and 08:00 on the same day
        /// count as two entries. Only the first match is updated. If the list was set to null
        /// through the property, the foreach throws.
        /// </summary>
        public void AddDateToPayrollCalendar(DateTime startDate, Boolean isAlreadySaved)
        {
            Boolean isInList = false;
            foreach(PayrollCalendarDate dt in this.payrollCalendarDates)
            {
                if (dt.StartDate == startDate)
                {
                    dt.IsAlreadySaved = isAlreadySaved;
                    isInList = true;
                    break;
                }
            }

            // New dates are appended, so the list keeps call order rather than date order.
            if (!isInList)
                this.payrollCalendarDates.Add(new PayrollCalendarDate(startDate, isAlreadySaved));


        }
    }
}
