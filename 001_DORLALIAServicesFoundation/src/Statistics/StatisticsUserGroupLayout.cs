using DORLALIA.Services.Foundation.Common;

namespace DORLALIA.Services.Foundation.Statistics
{
    /// <summary>
    /// An entity class representing the statistics layout of a user group.
    /// </summary>
    class StatisticsUserGroupLayout
    {
        #region Properties

        #region Populated form database

        /// <summary>
        /// Statistics layout ID
        /// </summary>
        public int StatisticsLayoutID { get; set; }
        /// <summary>
        /// User group ID
        /// </summary>
        public int UserGroupID { get; set; }

        /// <summary>
        /// The layout
        /// </summary>
        public string Layout { get; set; }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public StatisticsUserGroupLayout()
        {
            // Defaults are 0, not -1 as in the other entities, so 0 is the unset ID for this
            // class.
            this.StatisticsLayoutID = 0;
            this.UserGroupID = 0;
            this.Layout = string.Empty;
        }

        /// <summary>
        /// Fully populated constructor 
        /// </summary>
        /// <param name="statisticsLayoutID">Statistics layout ID</param>
        /// <param name="userGroupID">User group ID</param>
        /// <param name="layout">The layout</param>
        public StatisticsUserGroupLayout(int statisticsLayoutID, int userGroupID, string layout)
        {
            this.StatisticsLayoutID = statisticsLayoutID;
            this.UserGroupID = userGroupID;
            this.Layout = layout;
        }
        #endregion
    }
}
