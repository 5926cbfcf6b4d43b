/*
 * Groups the schedules a caller can choose from: a list of templates and a list of past schedules,
 * each defined in the same file and marked for TypeScript interface generation. HistoricalSchedule
 * keeps its hours, events, net sales and opening hours as already formatted strings. It also
 * builds a display label from its date and fiscal week.
 */
using System;
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [T4TS.TypeScriptInterface]
    public class AvailableSchedules
    {
		private List<ScheduleTemplate> templates;
        private List<HistoricalSchedule> schedules;
		
        public List<ScheduleTemplate> Templates
        {
            get { return templates; }
            set { templates = value; }
        }		

        public List<HistoricalSchedule> Schedules
        {
            get { return schedules; }
            set { schedules = value; }
        }

        /// <summary>
        /// Both lists start empty so a new container can be filled directly; the setters still
        /// accept null.
        /// </summary>
        public AvailableSchedules()
        {
            this.templates = new List<ScheduleTemplate>();
            this.schedules = new List<HistoricalSchedule>();
        }
    }    
    [T4TS.TypeScriptInterface]    
    public class ScheduleTemplate
    {
				
		private int templateID;
		private string name;		

		public int TemplateID
		{
			get { return templateID; }
			set { templateID = value; }
		}
				
		public string Name
		{
			get { return name; }
			set { name = value; }
		}		

		/// <summary>
		/// -1 and null stand for a template with no ID or name yet.
		/// </summary>
		public ScheduleTemplate()
		{
			templateID = -1;
			name = null;			
		}

        public ScheduleTemplate(int templateID, string name)
        {
            this.templateID = templateID;
            this.name = name;
        }
	}
    [T4TS.TypeScriptInterface]    
    public class HistoricalSchedule
    {
        private int scheduleID;
        private DateTime date;
        /// <summary>
        /// A byte holds weeks 0 to 255; the default constructor leaves it at 0.
        /// </summary>
        private byte fiscalWeek; // scheduling week within fiscal period
        /// <summary>
        /// These four figures are stored as text, so any arithmetic on them needs the caller to
        /// parse them first.
        /// </summary>
        private string totalHours;
        private string events;
        private string netSales;
        private string totalOpeningHours;

        public int ScheduleID
        {
            get { return scheduleID; }
            set { scheduleID = value; }
        }

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        public byte FiscalWeek
        {
            get { return fiscalWeek; }
            set { fiscalWeek = value; }
        }

        /// <summary>
        /// Read-only and recomputed on each read: the short date in the current culture's format, a
        /// space, then the week in parentheses, so week 3 ends in " (3)". A default instance
        /// formats DateTime.MinValue with week 0.
        /// </summary>
        public string DateWithFiscalWeek
        {
            get 
            {
                return string.Format("{0} ({1})", date.ToShortDateString(), fiscalWeek); 
            }
        }

        public string TotalHours
        {
            get { return totalHours; }
            set { totalHours = value; }
        }

        public string Events
        {
            get { return events; }
            set { events = value; }
        }

        public string NetSales
        {
            get { return netSales; }
            set { netSales = value; }
        }

        public string TotalOpeningHours
        {
            get { return totalOpeningHours; }
            set { totalOpeningHours = value; }
        }

        public HistoricalSchedule()
        {
            scheduleID = -1;
            date = DateTime.MinValue;
            fiscalWeek = 0;
            totalHours = null;
            events = null;
            netSales = null;
            totalOpeningHours = null;
        }

        /// <summary>
        /// Stores every argument as given; nothing checks the date, the week or the text values.
        /// </summary>
        public HistoricalSchedule(int scheduleID, DateTime date, byte fiscalWeek, string totalHours, string events, string netSales, string totalOpeningHours)
        {
            this.scheduleID = scheduleID;
            this.date = date;
            this.fiscalWeek = fiscalWeek;
            this.totalHours = totalHours;
            this.events = events;
            this.netSales = netSales;
            this.totalOpeningHours = totalOpeningHours;
        }
    }
}
