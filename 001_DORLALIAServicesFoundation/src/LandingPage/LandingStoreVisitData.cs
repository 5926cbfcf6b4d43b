/*
 * Pairs year-to-date audit scores as actual versus target, and action plans as completed versus
 * total, all as doubles for the landing page. Any ratio between them is left to callers.
 */
using System.Data.SqlClient;
using DORLALIA.Services.Foundation.Common;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.LandingPage
{
    [TypeScriptInterface]
    public class LandingStoreVisitData
    {
        public double YTDAuditScoresActual { get; set; }
        public double YTDAuditScoresTarget { get; set; }
        public double ActionPlansCompleted { get; set; }
        public double ActionPlansTotal { get; set; }
    }
}
