/*
 * Identifies one shift-exchange notification by its ID and short type code.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class ESSApprovedDeniedShiftExchange
    {
        public int NotificationID { get; set; }
        public short NotificationType { get; set; }
    }
}
