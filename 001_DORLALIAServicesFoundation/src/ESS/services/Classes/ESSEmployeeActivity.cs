/*
 * Holds one employee activity record (date, store, activity, Start/End and optional department),
 * exposed as a TypeScript interface via T4TS.
 */
using Newtonsoft.Json;
using System;
using T4TS;

namespace ESS.services.Classes
{
    [TypeScriptInterface]
    public class ESSEmployeeActivity
    {
        public DateTime LocalDate { get; set; }
        public int StoreID { get; set; }
        public string StoreCode { get; set; }
        public string StoreCodeName { get; set; }
        public int ActivityID { get; set; }
        public Int16 Start { get; set; }
        public Int16 End { get; set; }
        public int? DepartmentID { get; set; }

        /// <summary>
        /// Starts IDs, Start and End at -1 rather than 0, strings empty, department null, and
        /// LocalDate at today's date without time.
        /// </summary>
        public ESSEmployeeActivity()
        {
            LocalDate = DateTime.Now.Date;
            StoreID = -1;
            StoreCode = "";
            StoreCodeName = "";
            ActivityID = -1;
            Start = -1;
            End = -1;
            DepartmentID = null;
        }
    }
}
