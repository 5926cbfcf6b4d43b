/*
 * Holds store-visit figures for a location's landing page: open scheduled visits as a count, and
 * audit scores, completed visits and completed action plans as doubles.
 */
using System.Data.SqlClient;
using DORLALIA.Services.Foundation.Common;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.LandingPage
{
    [TypeScriptInterface]
    public class LandingPageLocationStoreVisitData
    {
        public int OpenScheduledVisits { get; set; }
        public double YTDAuditScores { get; set; }
        public double CompletedStoreVisits { get; set; }
        public double CompletedActionPlans { get; set; }
    }
}
