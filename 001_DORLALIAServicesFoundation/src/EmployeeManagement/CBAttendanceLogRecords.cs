/*
 * Holds one attendance log entry for an employee on a day at a work company and location. Every
 * value is kept as a string, including hours, the in and out times and the Verified and Edited
 * flags, so callers must parse them before any arithmetic.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class CBAttendanceLogRecords
    {
        public string Day { get; set; }
        public string EmployeeID { get; set; }
        public string WorkCompany { get; set; }
        public string WorkLocation { get; set; }
        public string PayType { get; set; }
        public string Role { get; set; }
        public string WorkHours { get; set; }
        public string TimeIN { get; set; }
        public string TimeOUT { get; set; }
        public string Verified { get; set; }
        public string Edited { get; set; }
    }
}
