using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines EventPostMortemReport class
    /// </summary>
    [TypeScriptInterface]
    public class EventPostMortemReport
    {
        /// <summary>
        /// Gets or sets EventPostMortemReportID
        /// </summary>
        public int EventPostMortemReportID { get; set; }

        /// <summary>
        /// Gets or sets EventPostMortemReportTypeID
        /// </summary>
        public int EventPostMortemReportTypeID { get; set; }

        /// <summary>
        /// Gets or sets KPIs
        /// </summary>
        public List<int> KPIs { get; set; }

        /// <summary>
        /// Gets or sets Displays
        /// </summary>
        public List<int> Displays { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether ReportByStore
        /// </summary>
        public bool ReportByStore { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether ReportByDate
        /// </summary>
        public bool ReportByDate { get; set; }
    }
}
