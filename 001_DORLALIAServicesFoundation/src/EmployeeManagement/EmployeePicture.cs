/*
 * Carries an employee's picture as text content, a picture string, a file name, raw image bytes
 * and a file ID, with a Modified flag.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class EmployeePicture
    {
        public int EmployeeID { get; set; }
        public string Content { get; set; }
        public string PictureByte { get; set; }
        public string FileName { get; set; }
        public byte[] ImageContent { get; set; }
        public int FileID { get; set; }
        public bool Modified { get; set; }
        public EmployeePicture()
        {
            // Modified starts false and becomes true only when a caller sets it.
            Modified = false;
        }
    }
}
