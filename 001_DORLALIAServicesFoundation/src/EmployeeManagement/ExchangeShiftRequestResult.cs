/*
 * Returns the outcome of a shift-exchange request, as a value of the same-named type in Common,
 * together with the shifts involved.
 */
using System.Collections.Generic;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class ExchangeShiftRequestResult
    {
        /// <summary>
        /// The class shares its name with the type in Common, which is why that type is qualified
        /// here.
        /// </summary>
        private Common.ExchangeShiftRequestResult result;
        private List<Shift> shifts;

        public Common.ExchangeShiftRequestResult Result { get => result; set => result = value; }
        public List<Shift> Shifts { get => shifts; set => shifts = value; }

        public ExchangeShiftRequestResult()
        {
            // Defaults to DoesNotExist with an empty shift list, so an unfilled result reports
            // DoesNotExist and no shifts.
            this.result = Common.ExchangeShiftRequestResult.DoesNotExist;
            this.shifts = new List<Shift>();
        }
    }
}
