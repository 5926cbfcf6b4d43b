/*
 * Describes one customer service score field by ID, database field name and caption, in the same
 * shape as CSDField. It carries no TypeScriptInterface attribute.
 */
namespace DORLALIA.Services.Foundation.Base.Stores
{
    public class CustomerServiceScoresField
    {
        private int customerServiceScoresFieldID;
        private string dbFieldName;
        private string caption;
        
        public int CustomerServiceScoresFieldID
        {
            get { return this.customerServiceScoresFieldID; }
            set { this.customerServiceScoresFieldID = value; }
        }

        public string DbFieldName
        {
            get { return this.dbFieldName; }
            set { this.dbFieldName = value; }
        }

        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; }
        }

        /// <summary>
        /// The ID is -1 until assigned. Both strings start null, so code showing Caption must allow
        /// for null.
        /// </summary>
        public CustomerServiceScoresField()
        {
            this.customerServiceScoresFieldID = -1;
            this.dbFieldName = null;
            this.caption = null;
        }
    }
}
