/*
 * Describes one hours bank field: its ID, a database field name, a type byte, a display order, a
 * code, a name and whether balances may go negative. The class is exposed to TypeScript through
 * T4TS.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [TypeScriptInterface]
    public class HoursBankField
    {
        #region Variables
        private int hoursBankFieldID;
        /// <summary>
        /// DBFieldName is plain text, and nothing checks its content.
        /// </summary>
        private string dbFieldName;
        private byte type;
        /// <summary>
        /// DisplayOrder is Int16, which can hold the -1 default that a byte could not.
        /// </summary>
        private Int16 displayOrder;
        private string code;
        private string name;
        private bool allowNegativeBalances;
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
        public string DBFieldName
        {
            get
            {
                return dbFieldName;
            }
            set
            {
                dbFieldName = value;
            }
        }
        public byte Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        public Int16 DisplayOrder
        {
            get
            {
                return displayOrder;
            }
            set
            {
                displayOrder = value;
            }
        }
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        /// <summary>
        /// AllowNegativeBalances is only a flag. This class applies no balance rule itself.
        /// </summary>
        public bool AllowNegativeBalances
        {
            get
            {
                return allowNegativeBalances;
            }
            set
            {
                allowNegativeBalances = value;
            }
        }
        #endregion

        #region Constructor
        public HoursBankField()
        {
            // A -1 for both the ID and the display order marks an unset field. Names and code
            // start null, the type byte starts at zero, and negative balances are off by default.
            hoursBankFieldID = -1;
            dbFieldName = null;
            type = 0;
            displayOrder = -1;
            code = null;
            name = null;
            allowNegativeBalances = false;
        }
        #endregion
    }
}
