/*
 * Holds a named activity standard together with its weekly and department standard lists, marked
 * for TypeScript interface generation. For XML the serializer writes only the two lists, because
 * the ID, the name and both flags carry XmlIgnore. The constructor creates empty lists, so callers
 * can add items without a null check.
 */
using System.Collections.Generic;

using System.Xml.Serialization;

namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [T4TS.TypeScriptInterface]
    public class ActivityStandard
    {
        private int activityStandardID;
        private string name;
        private bool isModified;

        private List<ActivityStandardWeek> weekStandards;
        private List<DepartmentStandard> departmentStandards;

        private bool isDepartment;

        /// <summary>
        /// Ignored members come back at their constructor defaults (-1, empty name, false) after an
        /// XML round trip, since the serializer builds the object with the parameterless
        /// constructor.
        /// </summary>
        [XmlIgnore()]
        public int ActivityStandardID { get { return this.activityStandardID; } set { this.activityStandardID = value; } }
        [XmlIgnore()]
        public string Name { get { return this.name; } set { this.name = value; } }
        
        public List<ActivityStandardWeek> WeekStandards { get { return this.weekStandards; } set { this.weekStandards = value; } } 
        public List<DepartmentStandard> DepartmentStandards { get { return this.departmentStandards; } set { this.departmentStandards = value; } }
        
        [XmlIgnore()]
        public bool IsModified { get { return this.isModified; } set { this.isModified = value; } }

        [XmlIgnore()]
        public bool IsDepartment { get { return this.isDepartment; } set { this.isDepartment = value; } }



        public ActivityStandard()
        {
            //default values

            this.activityStandardID = -1;
            this.name = string.Empty;
            this.isModified = false;

            this.weekStandards = new List<ActivityStandardWeek>();
            this.departmentStandards = new List<DepartmentStandard>();

            this.isDepartment = false;
        }
    }
}
