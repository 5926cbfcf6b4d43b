/*
 * Records one KPI name and its byte State code, as held in a TargetSummaryWeek's Statuses list.
 */
using DORLALIA.Services.Foundation.Common;
using System.Data.SqlClient;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.Planning
{
    [TypeScriptInterface]
    public class WeekTargetStatus
    {
        public string KPIName { get; set; }
        public byte State { get; set; }
    }
}
