/*
 * Pairs approved or denied shift-exchange notifications with the shifts open for exchange. Both
 * lists stay null until assigned.
 */
using System.Collections.Generic;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class ESSShiftExchangeNotification
    {
        public List<ESSApprovedDeniedShiftExchange> ApprovedDeniedExchanged { get; set; }
        public List<ShiftExchangeItem> AvailableShifts { get; set; }

    }
}
