/*
 * Maps a CSDField ID to a database field name and a caption. It carries no TypeScriptInterface
 * attribute and starts with ID -1 and null strings.
 */
namespace DORLALIA.Services.Foundation.Base.Stores
{
    public class CSDField
    {
        private int csdFieldID;
        /// <summary>
        /// Holds the column name as text; nothing here checks it against a schema.
        /// </summary>
        private string dbFieldName;
        private string caption;
        
        public int CSDFieldID
        {
            get { return this.csdFieldID; }
            set { this.csdFieldID = value; }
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
        
        public CSDField()
        {
            this.csdFieldID = -1;
            this.dbFieldName = null;
            this.caption = null;
        }
    }
}
