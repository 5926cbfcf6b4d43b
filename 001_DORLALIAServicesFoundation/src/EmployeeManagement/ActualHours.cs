using System;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// Class to store hours worked for a day of the week
    ///
    /// Used in GetEmployeeWorkTime (See EmployeeDAC.GetEmployeeWorkTime)
    /// In turn, GetEmployeeWorkTime is used for the employee timetable,
    /// e.g. to calculate 'Hours Worked', 'Hours Charged' columns
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class ActualHours
    {
        /// <summary>
        /// This holds only a weekday and no date, so it identifies one day within a week.
        /// </summary>
        public DayOfWeek DayOfWeek { get; set; }
        /// <summary>
        /// Hours is a double so that partial hours fit, for example 7.5.
        /// </summary>
        public double Hours { get; set; }
    }
}
