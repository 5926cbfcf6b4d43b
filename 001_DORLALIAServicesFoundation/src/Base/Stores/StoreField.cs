/*
 * Describes one configurable store field: its ID, database column name, a byte type code, a
 * required flag, a default value and return type held as strings, a caption and a display order.
 * It is a data holder exported through T4TS and does no conversion between DefaultValue and
 * ReturnType.
 */
using System;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Stores
{
    [TypeScriptInterface]
    public class StoreField
    {
        private int storeFieldID;
        private string dbFieldName;
        /// <summary>
        /// The meaning of each type code value is not defined in this class.
        /// </summary>
        private byte type;
        private bool isRequired;
        /// <summary>
        /// Kept as a string regardless of Type or ReturnType; any parsing happens in the caller.
        /// </summary>
        private string defaultValue;
        private string caption;
        private string returnType;
        /// <summary>
        /// A short, so order values range from -32768 to 32767; the constructor's -1 sorts ahead of
        /// any non-negative order.
        /// </summary>
        private short displayOrder;
                
        public int StoreFieldID
        {
            get { return this.storeFieldID; }
            set { this.storeFieldID = value; }
        }

        public string DbFieldName
        {
            get { return this.dbFieldName; }
            set { this.dbFieldName = value; }
        }

        public byte Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public bool IsRequired
        {
            get { return this.isRequired; }
            set { this.isRequired = value; }
        }

        public string DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }

        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; }
        }

        public string ReturnType
        {
            get { return this.returnType; }
            set { this.returnType = value; }
        }

        public short DisplayOrder
        {
            get { return this.displayOrder; }
            set { this.displayOrder = value; }
        }
        
        /// <summary>
        /// The ID and display order start at -1, Type at 0 and IsRequired false, with every string
        /// null.
        /// </summary>
        public StoreField()
        {
            this.storeFieldID = -1;
            this.dbFieldName = null;
            this.type = 0;
            this.isRequired = false;
            this.defaultValue = null;
            this.caption = null;
            this.returnType = null;
            this.displayOrder = -1;
        }
    }
}
