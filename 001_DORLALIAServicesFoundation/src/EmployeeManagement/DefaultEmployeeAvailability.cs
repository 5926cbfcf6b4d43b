/*
 * Pairs an employee's default weekly availability with a requested one, each a list of per-day
 * entries, plus free-text notes.
 */
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class DefaultEmployeeAvailability
    {
        public List<EmployeeAvailabilityRequestDay> Default { get; set; }
        public List<EmployeeAvailabilityRequestDay> Requested { get; set; }
        public string Notes { get; set; }

        public DefaultEmployeeAvailability()
        {
            // Both lists start empty rather than null, so callers can add days straight away.
            // Notes stays null.
            Default = new List<EmployeeAvailabilityRequestDay>();
            Requested = new List<EmployeeAvailabilityRequestDay>();
        }
    }
}
