/*
 * Carries the ID, name and creation time of a published report as a plain settable data holder
 * that is exported as a TypeScript interface; nothing in it validates or derives values.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Reporting
{
    /// <summary>
    /// Notification about a published report
    /// </summary>
    [TypeScriptInterface]
    public class PublishReportNotifcation
    {
        #region Variables

        #region Field variables

        /// <summary>
        /// No constructor is declared, so a new instance has ID 0, a null name and
        /// DateTime.MinValue as its created date until a caller sets them.
        /// </summary>
        private int publishReportID;
        private string publishedReportName;
        private DateTime createdDate;


        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Publish Report ID
        /// </summary>
        public int PublishReportID
        {
            get { return publishReportID; }
            set { publishReportID = value; }
        }

        /// <summary>
        /// Name of Publish Report
        /// </summary>
        public string PublishedReportName
        {
            get { return publishedReportName; }
            set { publishedReportName = value; }
        }

        /// <summary>
        /// Created Date
        /// </summary>
        public DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }

        #endregion

        #region Constructors
        #endregion
    }
}
