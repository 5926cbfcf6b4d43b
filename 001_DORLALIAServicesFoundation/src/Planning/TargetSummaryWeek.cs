/*
 * Groups the WeekTargetStatus entries of one year and week. Statuses is null until a caller
 * assigns a list.
 */
using DORLALIA.Services.Foundation.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.Planning
{
    [TypeScriptInterface]
    public class TargetSummaryWeek
    {
        public short Year { get; set; }
        public short Week { get; set; }

        public List<WeekTargetStatus> Statuses { get; set; }
    }
}
