using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Targets
{
    /// <summary>
    /// One day's share of a custom weekly distribution.
    /// </summary>
    [TypeScriptInterface]
    public class DailyDistribution
    {
        public DayOfWeek DayOfWeek { get; set; }

        public double Value { get; set; }
    }
}
