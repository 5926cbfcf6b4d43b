/*
 * Holds a summary of one report schedule: its timing fields, type, group, pay-period offset and
 * recipients. Only the first time of day is kept, as a DateTime. Private auto-properties store the
 * values and the public properties wrap them one to one. The full constructor converts the
 * comma-separated times string through GetFirstTimeOfDay, and DateTime.MinValue in Time1 means no
 * usable first time.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using T4TS;

namespace DORLALIA.Services.Foundation.Reporting
{
    [TypeScriptInterface]
    public class ReportScheduleInfo
    {
        /// <summary>
        /// These private auto-properties are the backing storage; the public properties below only
        /// forward to them.
        /// </summary>
        private int reportScheduleID { get; set; }
        private string name { get; set; }
        private byte frequency { get; set; }
        private byte? periodFrequency { get; set; }
        private byte? calendarDay { get; set; }
        private byte? calendarInterval { get; set; }
        private DateTime? startDate { get; set; }
        private DateTime time1 { get; set; }
        private byte fileFormat { get; set; }
        private byte reportType { get; set; }
        private int? reportGroupID { get; set; }
        private short? daysAfterPayPeriodEnds { get; set; }

        private List<ReportScheduleRecipient> recipients { get; set; }

        public int ReportScheduleID { get { return reportScheduleID; } set { reportScheduleID = value; } }
        public string Name { get { return name; } set { name = value; } }
        public byte Frequency { get { return frequency; } set { frequency = value; } }
        public byte? PeriodFrequency { get { return periodFrequency; } set { periodFrequency = value; } }
        public byte? CalendarDay { get { return calendarDay; } set { calendarDay = value; } }
        public byte? CalendarInterval { get { return calendarInterval; } set { calendarInterval = value; } }
        public DateTime? StartDate { get { return startDate; } set { startDate = value; } }
        public DateTime Time1 { get { return time1; } set { time1 = value; } }
        public byte FileFormat { get { return fileFormat; } set { fileFormat = value; } }
        public byte Type { get { return reportType; } set { reportType = value; } }
        public int? ReportGroupID { get { return reportGroupID; } set { reportGroupID = value; } }
        public short? DaysAfterPayPeriodEnds { get { return daysAfterPayPeriodEnds; } set { daysAfterPayPeriodEnds = value; } }

        public List<ReportScheduleRecipient> Recipients { get { return recipients; } set { recipients = value; } }
        
        /// <summary>
        /// FileFormat is not assigned here and stays 0. Name and the nullable fields start null,
        /// and Time1 starts at DateTime.MinValue, the same value GetFirstTimeOfDay returns for no
        /// time.
        /// </summary>
        public ReportScheduleInfo()
        {
            reportScheduleID = -1;
            name = null;
            frequency = default(byte);
            periodFrequency = null;
            calendarDay = null;
            calendarInterval = null;
            startDate = null;
            time1 = DateTime.MinValue;
            reportType = default(byte);
            reportGroupID = null;
            daysAfterPayPeriodEnds = null;

            this.recipients = new List<ReportScheduleRecipient>();
        }

        /// <summary>
        /// FileFormat is not a parameter, so it stays 0 until set through its property; recipients
        /// start as an empty list.
        /// </summary>
        public ReportScheduleInfo(int reportScheduleID, string name, byte frequency, byte? periodFrequency, byte? calendarDay, byte? calendarInterval, DateTime? startDate, string timesOfDay, byte reportType, int? reportGroupID, short? daysAfterPayPeriodEnds)
        {
            this.reportScheduleID = reportScheduleID;
            this.name = name;
            this.frequency = frequency;
            this.periodFrequency = periodFrequency;
            this.calendarDay = calendarDay;
            this.calendarInterval = calendarInterval;
            this.startDate = startDate;
            time1 = GetFirstTimeOfDay(timesOfDay);
            this.reportType = reportType;
            this.reportGroupID = reportGroupID;
            this.daysAfterPayPeriodEnds = daysAfterPayPeriodEnds;

            this.recipients = new List<ReportScheduleRecipient>();
        }

        /// <summary>
        /// Reads only the first comma-separated entry, as minutes after midnight of 1900-01-01:
        /// '480,1020' gives 1900-01-01 08:00, and '-30' gives 1899-12-31 23:30. Null, empty, or a
        /// first entry that does not parse as a short yields DateTime.MinValue, even when a later
        /// entry would parse, as in 'x,480'.
        /// </summary>
        private DateTime GetFirstTimeOfDay(string timesOfDay)
        {
            if (!string.IsNullOrEmpty(timesOfDay))
            {
                string[] times = timesOfDay.Split(',');
                if (times != null && times.Length > 0)
                {
                    // The shared base date makes results from different schedules compare by time
                    // of day as long as the minutes stay within 0 to 1439.
                    DateTime zero = new DateTime(1900, 1, 1);
                    short time;
                    if (short.TryParse(times[0], out time))
                    {
                        return zero.AddMinutes(time);
                    }
                }
            }
            return DateTime.MinValue;
        }
    }
}
