/*
 * Wraps one reconciliation date; the empty constructor leaves it at DateTime.MinValue.
 */
using System;
using System.Web;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class ReconcileDates  
    {
        public System.DateTime ReconcileDate { get; set; }

        public ReconcileDates()
        {

        }
    }
}
