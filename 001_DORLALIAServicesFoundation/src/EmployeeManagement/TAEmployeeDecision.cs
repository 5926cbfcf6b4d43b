using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    /// <summary>
    /// The employee's own answer to a reconciled time card: acknowledged or disputed, with a comment.
    /// </summary>
    [TypeScriptInterface]
    public class TAEmployeeDecision
    {
        public long TAEmployeeDecisionID { get; set; }

        public long TAReconciliationID { get; set; }

        public TimeCardStatus TimeCardStatus { get; set; }

        public string Comment { get; set; }
    }
}
