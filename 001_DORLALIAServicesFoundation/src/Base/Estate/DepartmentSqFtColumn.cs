/*
 * Names one column by an integer field ID and a display name, exposed for T4TS TypeScript
 * generation.
 */
namespace DORLALIA.Services.Foundation.Base.Estate
{
    using T4TS;

    [TypeScriptInterface]
    public class DepartmentSqFtColumn
    {
        private int fieldID;
        private string name;
        
        public int FieldID
        {
            get { return this.fieldID; }
            set { this.fieldID = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        
        /// <summary>
        /// Uses -1 for the field ID when none is given. The two-argument constructor stores its
        /// values unchecked.
        /// </summary>
        public DepartmentSqFtColumn()
        {
            this.fieldID = -1;
            this.name = null;
        }

        public DepartmentSqFtColumn(int fieldID, string name)
        {
            this.fieldID = fieldID;
            this.name = name;
        }
    }
}
