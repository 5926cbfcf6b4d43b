/*
 * Carries landing-page schedule figures for a location: counts of stores in several schedule
 * states as integers, plus unassigned-shift percent and the two ESS figures as doubles. The class
 * only holds these values; nothing here computes or bounds them.
 */
using System.Data.SqlClient;
using DORLALIA.Services.Foundation.Common;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.LandingPage
{
    [TypeScriptInterface]
    public class LandingPageLocationScheduleData
    {
        public int StoresNotPostingSchedule { get; set; }
      
        public int StoresBelow90PeakCoverage { get; set; }
      
        public int StoresOverAllowableHours { get; set; }
       
        public int StoresUnderAllowableHours { get; set; }
      
        public double UnassignedShiftPercent { get; set; }
       
        public double ESSEnrollment { get; set; }
       
        public double ESSEngagement { get; set; }
    }
}
