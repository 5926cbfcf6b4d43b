/*
 * Holds a department's ID, name, abbreviation and store-level flag, marked for TypeScript
 * interface generation.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [T4TS.TypeScriptInterface]
    public class Department
    {
        private int departmentID;
        private string name;
        private string abbrevation;

        public int DepartmentID
        {
            get
            {
                return this.departmentID;
            }
            set
            {
                this.departmentID = value;
            }
        }
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        public string Abbrevation
        {
            get
            {
                return this.abbrevation;
            }
            set
            {
                this.abbrevation = value;
            }
        }
        /// <summary>
        /// Auto-property not touched by the constructor, so it starts false.
        /// </summary>
        public bool IsStoreLevel
        {
            get;
            set;
        }

        public Department()
        {
            // -1 marks a department with no ID assigned yet; name and abbreviation start null.
            this.departmentID = -1;
            this.name = null;
            this.abbrevation = null;
        }

    }
}
