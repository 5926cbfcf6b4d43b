/*
 * Holds four document counts (submitted, pending, approved, rejected) as plain integer
 * auto-properties, each starting at 0.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.Communication
{
    [TypeScriptInterface]
    public class CommunicationDashboardStats
    {
        public int SubmittedDocuments { get; set; }
        public int PendingDocuments { get; set; }
        public int ApprovedDocuments { get; set; }
        public int RejectedDocuments { get; set; }

        public CommunicationDashboardStats()
        {

        }
    }
}
