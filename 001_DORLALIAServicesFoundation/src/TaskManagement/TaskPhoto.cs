/*
 * Plain property bag for one task photo, linking a task, a store and a file to the upload time,
 * the image data and the uploader. No member computes or checks anything. Thumbnail holds raw
 * bytes, while ThumbnailImage, LargerImage and ImagePath are strings, and nothing here converts
 * between them.
 */
using System;
using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.TaskManagement
{
    /// <summary>
    /// T4TS - Search for these characters ![T4TS(]
    /// re-generate: right click in editor, T4 > Run
    /// </summary>
    [T4TS.TypeScriptInterface]
    public class TaskPhoto
    {
        #region [ Public Properties ]

        public int TaskID { get; set; }
        public int StoreID { get; set; }
        public int FileID { get; set; }
        public string StoreCodeName { get; set; }
        public string TaskName { get; set; }
        public string FileName { get; set; }
        public DateTime UploadedDateTime { get; set; }
        public string ThumbnailImage { get; set; }
        public string LargerImage { get; set; }
        public byte[] Thumbnail { get; set; }
        public int CreatedBy { get; set; }
        public string ImagePath { get; set; }
        public int CompletedTaskID { get; set; }


        #endregion [ End Public Properties ]
    }
}
