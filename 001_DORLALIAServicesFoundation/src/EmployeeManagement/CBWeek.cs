/*
 * Gathers one week ending date with its weekly and daily hour records, attendance log and
 * comments. Each of these lists stays null until assigned.
 */
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class CBWeek
    {
        public string WeekEnding { get; set; }
        public List<CBHoursByWeekRecord> HoursByWeekRecord { get; set; }
        public List<CBHoursByDayRecord> HoursByDayRecord { get; set; }
        public List<CBAttendanceLogRecords> AttendanceLog { get; set; }
        public List<CBComment> Comment { get; set; }
    }
}
