/*
 * Holds one comment entered against an employee's day at a work company and location, with a
 * manager ID and creation date, all as strings.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    public class CBComment
    {
        public string Day { get; set; }
        public string EmployeeID { get; set; }
        public string WorkCompany { get; set; }
        public string WorkLocation { get; set; }
        public string CommentText { get; set; }
        public string ManagerID { get; set; }
        public string DateCreated { get; set; }
    }
}
