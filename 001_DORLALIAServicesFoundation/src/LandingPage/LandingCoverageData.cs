/*
 * Carries four coverage figures for the landing page, peak and total for today and for the week,
 * as plain double properties.
 */
using System.Data.SqlClient;
using DORLALIA.Services.Foundation.Common;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.LandingPage
{
    [TypeScriptInterface]
    public class LandingCoverageData
    {
        public double TodayPeakCoverage { get; set;}
        public double TodayTotalCoverage { get; set; }
        public double WeekPeakCoverage { get; set; }
        public double WeekTotalCoverage { get; set; }
    }
}
