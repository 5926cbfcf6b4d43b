/*
 * Reports an int Result with an optional posted date. The parameterless constructor gives −1 and
 * no date, while the other sets the result and optionally the date.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class PostedScheduleResult
    {
        public DateTime? PostedDate { get; set; }
        public int Result { get; set; }

        public PostedScheduleResult()
        {
            this.PostedDate = null;
            this.Result = -1;
        }

        public PostedScheduleResult(int result, DateTime? date = null)
        {
            this.PostedDate = date;
            this.Result = result;
        }
    }
}
