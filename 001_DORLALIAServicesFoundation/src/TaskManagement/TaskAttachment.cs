namespace DORLALIA.Services.Foundation.TaskManagement
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class TaskAttachment
    {
        /// <summary>
        /// These are the file details for one attachment, identified by FileID.
        /// </summary>
        public string FileName { get; set; }
        public string Attachment { get; set; }

        public int FileID { get; set; }
    }
}
