/*
 * Reports one request notification by ID and type. Approved is nullable, so it holds true, false
 * or no value.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class ESSApprovedDeniedRequest
    {
        public int NotificationID { get; set; }

        public bool? Approved { get; set; }

        public bool Modified { get; set; }

        public short NotificationType { get; set; }
    }
}
