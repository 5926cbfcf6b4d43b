#region NameSpaces

using T4TS;
using System;

#endregion

namespace DORLALIA.Services.Foundation.Reporting
{
    /// <summary>
    /// Retrieves daily sales report dates including; 
    /// Yesterday, Start of week from yesterday, start of period including yesterday and start of year.
    /// </summary>
    [TypeScriptInterface]
    public class DailySalesReportDates
    {
        /// <summary>
        /// Only plain properties exist here; whatever fills them must supply all four dates.
        /// </summary>
        public DateTime PeriodStart { get; set; }
      
        public DateTime WeekStart { get; set; }
       
        public DateTime YearStart { get; set; }
        
        public DateTime Yesterday { get; set; }
    }
}
