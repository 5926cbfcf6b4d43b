/*
 * Property bag for one picture attached to a completed task, holding its data both as strings
 * (Content, PictureByte) and as a byte array (ImageContent).
 */
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class TaskPictures
    {
        #region [ Public Properties ]

        public int CompletedTaskPictureID { get; set; }
        public string Content { get; set; }
        public string PictureByte { get; set; }
        public int CompletedTaskID { get; set; }
        public string FileName { get; set; }
        public byte[] ImageContent { get; set; }
        public int FileID { get; set; }
        public bool Modified { get; set; }

        #endregion [ End Public Properties ]

        public TaskPictures()
        {
            // Set explicitly even though false is already the default, so a new picture starts
            // unmodified.
            this.Modified = false;
        }
    }
}
