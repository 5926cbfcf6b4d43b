/*
 * Holds one report schedule: its timing (frequency, start date, days of week, times of day), file
 * format and page layout, delivery type, recipients, and the reports it runs. The full constructor
 * receives days and times as comma-separated strings and turns them into lists through
 * AddDaysOfWeek and AddTimesOfDay. Recipients and scheduled reports start empty for callers to
 * fill. Both constructors leave every list non-null, though the public setters can replace a list
 * with null.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using DORLALIA.Services.Foundation.Common;
using System.Net.Mail;
using System.Net.Sockets;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.Reporting
{
    [TypeScriptInterface]
    public class ReportSchedule
    {
        private int reportScheduleID;
        private string name;
        private byte frequency;
        private byte fileFormat;
        private byte? periodFrequency;
        private byte? calendarDay;
        private byte? calendarInterval;
        private DateTime startDate;
        private List<DayOfWeek> daysOfWeek;
        private List<short> timesOfDay;
        private ReportScheduleTypes reportType;
        private int? reportGroupID;
        private bool? includeFooter;
        private double width;
        private double height;
        private short? daysAfterPayPeriodEnds;

        private List<ReportScheduleRecipient> recipients;
        private List<ScheduledReport> scheduledReports;

        public int ReportScheduleID { get { return reportScheduleID; } set { reportScheduleID = value; } }
        public string Name { get { return name; } set { name = value; } }
        public byte FileFormat { get { return fileFormat; } set { fileFormat = value; } }
        public byte Frequency { get { return frequency; } set { frequency = value; } }
        public byte? PeriodFrequency { get { return periodFrequency; } set { periodFrequency = value; } }
        public byte? CalendarDay { get { return calendarDay; } set { calendarDay = value; } }
        public byte? CalendarInterval { get { return calendarInterval; } set { calendarInterval = value; } }
        public DateTime StartDate { get { return startDate; } set { startDate = value; } }
        public List<DayOfWeek> DaysOfWeek { get { return daysOfWeek; } set { daysOfWeek = value; } }
        public List<short> TimesOfDay { get { return timesOfDay; } set { timesOfDay = value; } }
        public ReportScheduleTypes Type { get { return reportType; } set { reportType = value; } }
        public int? ReportGroupID { get { return reportGroupID; } set { reportGroupID = value; } }
        public bool? IncludeFooter { get { return includeFooter; } set { includeFooter = value; } }
        public List<ReportScheduleRecipient> Recipients { get { return recipients; } set { recipients = value; } }
        public List<ScheduledReport> ScheduledReports { get { return scheduledReports; } set { scheduledReports = value; } }
        public double Width { get { return width; } set { width = value; } }
        public double Height { get { return height; } set { height = value; } }
        public int PaperSize { get; set; }
        public bool Portrait { get; set; }
        public short? DaysAfterPayPeriodEnds { get { return daysAfterPayPeriodEnds; } set { daysAfterPayPeriodEnds = value; } }

        /// <summary>
        /// Defaults for a new schedule: ID -1, start date today, Email delivery and footer
        /// included. PaperSize, Portrait, Width and Height keep their zero or false defaults.
        /// </summary>
        public ReportSchedule()
        {
            reportScheduleID = -1;
            name = null;
            fileFormat = default(byte);
            frequency = default(byte);
            periodFrequency = null;
            calendarDay = null;
            calendarInterval = null;
            startDate = DateTime.Today;
            daysOfWeek = new List<DayOfWeek>();
            timesOfDay = new List<short>();
            recipients = new List<ReportScheduleRecipient>();
            scheduledReports = new List<ScheduledReport>();
            reportType = ReportScheduleTypes.Email;
            reportGroupID = null;
            includeFooter = true;
            daysAfterPayPeriodEnds = null;
        }

        /// <summary>
        /// Width, Height, PaperSize and Portrait are not parameters and stay at zero or false, and
        /// includeFooter is stored as given, null included. The reportType byte is cast to
        /// ReportScheduleTypes with no range check, so an undefined value is stored as is.
        /// </summary>
        public ReportSchedule(int reportScheduleID, string name, byte fileFormat, byte frequency, byte? periodFrequency, byte? calendarDay, byte? calendarInterval, DateTime startDate, string daysOfWeek, string timesOfDay, byte reportType, int? reportGroupID, bool? includeFooter, short? daysAfterPayPeriodEnds)
        {
            this.reportScheduleID = reportScheduleID;
            this.name = name;
            this.fileFormat = fileFormat;
            this.frequency = frequency;
            this.periodFrequency = periodFrequency;
            this.calendarDay = calendarDay;
            this.calendarInterval = calendarInterval;
            this.startDate = startDate;

            // Each helper assigns a fresh list, so these calls both initialize the lists and
            // discard any earlier contents.
            AddDaysOfWeek(daysOfWeek);
            AddTimesOfDay(timesOfDay);

            this.recipients = new List<ReportScheduleRecipient>();
            this.scheduledReports = new List<ScheduledReport>();
            this.reportType = (ReportScheduleTypes)reportType;
            this.reportGroupID = reportGroupID;
            this.includeFooter = includeFooter;
            this.daysAfterPayPeriodEnds = daysAfterPayPeriodEnds;
        }

        /// <summary>
        /// Parses a comma-separated list of day numbers. Each entry that parses as a byte is cast
        /// to DayOfWeek, where 0 is Sunday and 6 is Saturday; any other entry is skipped without
        /// error. For '1,3,x,5' the list becomes Monday, Wednesday, Friday. Duplicates stay, and a
        /// number above 6 is kept as an undefined DayOfWeek value. Null or empty input gives an
        /// empty list.
        /// </summary>
        private void AddDaysOfWeek(string daysOfWeek)
        {
            this.daysOfWeek = new List<DayOfWeek>();
            if (!string.IsNullOrEmpty(daysOfWeek))
            {
                byte dayOfWeek;
                string[] days = daysOfWeek.Split(',');
                foreach (string day in days)
                {
                    if (byte.TryParse(day, out dayOfWeek))
                    {
                        this.daysOfWeek.Add((DayOfWeek)dayOfWeek);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern for times: '480,1020' gives [480, 1020], and entries that are
        /// not numbers or fall outside the short range are dropped. Values are stored as given;
        /// ReportScheduleInfo reads the first entry of such a string as minutes after midnight.
        /// </summary>
        private void AddTimesOfDay(string timesOfDay)
        {
            this.timesOfDay = new List<short>();
            if (!string.IsNullOrEmpty(timesOfDay))
            {
                short timeOfDay;
                string[] times = timesOfDay.Split(',');
                foreach (string time in times)
                {
                    if (short.TryParse(time, out timeOfDay))
                    {
                        this.timesOfDay.Add(timeOfDay);
                    }
                }
            }
        }
    }
}
