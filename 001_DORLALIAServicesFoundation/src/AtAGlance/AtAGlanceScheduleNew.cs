namespace DORLALIA.Services.Foundation.AtAGlance
{
    using T4TS;

    /// <summary>
    /// Defines the <see cref="AtAGlanceScheduleNew" />.
    /// </summary>
    [TypeScriptInterface]
    public class AtAGlanceScheduleNew
    {
        /// <summary>
        /// Gets or sets the EmployeeID.
        /// </summary>
        public int EmployeeID { get; set; }

        /// <summary>
        /// Gets or sets the EmployeeName.
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// Gets or sets the StartTime.
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// Gets or sets the EndTime.
        /// </summary>
        public string EndTime { get; set; }

        /// <summary>
        /// Gets or sets the SalesTarget.
        /// </summary>
        public string SalesTarget { get; set; }

        /// <summary>
        /// Gets or sets the BreakTime.
        /// </summary>
        public string BreakTime { get; set; }
    }
}
