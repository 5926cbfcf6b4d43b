/*
 * Records a number of minutes on a date against one hours bank field, identified by its ID.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class EmployeeHours
    {
        #region Variables
        /// <summary>
        /// Uses the same int type and -1 default as HoursBankField.HoursBankFieldID.
        /// </summary>
        private int hoursBankFieldID;
        private DateTime date;
        private int minutes;
        #endregion

        #region Properties
        public int HoursBankFieldID
        {
            get
            {
                return hoursBankFieldID;
            }
            set
            {
                hoursBankFieldID = value;
            }
        }

        public DateTime Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }

        public int Minutes
        {
            get
            {
                return minutes;
            }
            set
            {
                minutes = value;
            }
        } 
        #endregion

        #region Constructor
        public EmployeeHours()
        {
            // The -1 ID stands apart from any non-negative field ID, and DateTime.MinValue stands
            // apart from any real date. Minutes start at zero.
            hoursBankFieldID = -1;
            date = DateTime.MinValue;
            minutes = 0;
        } 
        #endregion
    }
}
