/*
 * Carries one employee activity row for export: the employee's ID and number, store code, activity
 * ID and name, and business date, with Start and End held as short values.
 */
using System;
using System.Data.SqlClient;
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class ActivityExport
    {
        public int EmployeeID { get; set; }
        public string EmployeeNumber { get; set; }
        public string StoreCode { get; set; }
        public int ActivityID { get; set; }
        public string ActivityName { get; set; }
        public DateTime BusinessDate { get; set; }
        public short Start { get; set; }
        public short End { get; set; }
    }

}
