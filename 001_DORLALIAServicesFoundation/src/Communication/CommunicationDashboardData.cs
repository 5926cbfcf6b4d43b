/*
 * Holds one communication's dashboard row as auto-properties with no logic: communication,
 * category, subcategory and file IDs, file name, document title and description, user name, start
 * date, content and category and subcategory names.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Communication
{
    [TypeScriptInterface]
    public class CommunicationDashboardData
    {
        public int CommunicationID { get; set; }
        public int CategoryID { get; set; }
        public int FileID { get; set; }
        public string FileName { get; set; }
        public string DocumentTitle { get; set; }
        public string DocumentDescription { get; set; }
        public string UserName { get; set; }
        public DateTime StartDate { get; set; }
        public string Content { get; set; }
        public int SubCategoryID { get; set; }
        public string CategoryName { get; set; }
        public string SubCategoryName { get; set; }

        public CommunicationDashboardData()
        {

        }
    }
}
