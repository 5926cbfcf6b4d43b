/*
 * Carries an Exception count and three arrays of hours (scheduled, reconciled and target) for the
 * landing page. The class does not check that the arrays are non-null or of equal length.
 */
using System;
using System.Data.SqlClient;
using DORLALIA.Services.Foundation.Common;
using DORLALIA.Services.Foundation.EmployeeManagement;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.LandingPage
{
    [TypeScriptInterface]
    public class LandingPageTAData
    {
        public int Exception { get; set; }
        public double[] ScheduledHours { get; set; }
        public double[] ReconciledHours { get; set; }
        public double[] TargetHours { get; set; }
    }
}
