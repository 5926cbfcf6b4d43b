/*
 * Holds one recipient of a report schedule: an ID, a name and a group flag, exposed as properties
 * over private fields.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.Reporting
{
    /// <summary>
    /// ReportSchedule and ReportScheduleInfo both start their Recipients lists empty and fill them
    /// with instances of this class.
    /// </summary>
    [TypeScriptInterface]
    public class ReportScheduleRecipient
    {
        private int recipientID;
        private string name;
        private bool isGroup;

        public int RecipientID { get { return recipientID; } set { recipientID = value; } }
        public string Name { get { return name; } set { name = value; } }
        public bool IsGroup { get { return isGroup; } set { isGroup = value; } }
        
        public ReportScheduleRecipient()
        {
            recipientID = -1;
            name = null;
            isGroup = false;
        }

        public ReportScheduleRecipient(int recipientID, string name, bool isGroup)
        {
            this.recipientID = recipientID;
            this.name = name;
            this.isGroup = isGroup;
        }
    }
}
