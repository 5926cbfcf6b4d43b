/*
 * Holds one report row as auto-properties: document name, approver, file name and content,
 * communication and file IDs, and the date type and start date kept as strings, not DateTime
 * values.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.Communication
{
    [TypeScriptInterface]
    public class CommunicationDashboardStatsReport
    {
        public string DocumentName { get; set; }
        public string DateTypeString { get; set; }
        public string StartDateString { get; set; }
        public string Approver { get; set; }
        public int CommunicationID { get; set; }
        public int FileID { get; set; }
        public string FileName { get; set; }
        public string Content { get; set; }

        public CommunicationDashboardStatsReport()
        {

        }
    }
}
