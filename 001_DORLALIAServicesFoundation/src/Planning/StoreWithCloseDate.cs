/*
 * Pairs a store's ID and code with an optional close date, which stays null when no date is set.
 */
using DORLALIA.Services.Foundation.Common;
using System.Data.SqlClient;
using System;
using Newtonsoft.Json;
using T4TS;

namespace DORLALIA.Services.Foundation.Planning
{
    [TypeScriptInterface]
    public class StoreWithCloseDate
    {
        public int StoreID { get; set; }
        public string StoreCode { get; set; }
        public DateTime? CloseDate { get; set; }
    }
}
