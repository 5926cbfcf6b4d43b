/*
 * Bundles a count of pending requests with a list of approved or denied request notifications.
 */
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class ESSRequestNotification
    {
        public int Pending { get; set; }

        public List<ESSApprovedDeniedRequest> ApprovedDeniedRequests { get; set; }

    }
}
