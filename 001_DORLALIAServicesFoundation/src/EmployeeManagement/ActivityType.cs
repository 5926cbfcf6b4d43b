/*
 * Pairs an activity type ID with its name, for use in C# and as a generated TypeScript interface.
 * The parameterless constructor gives -1 and a null name, while the two-argument one stores
 * whatever it is passed without checks.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [T4TS.TypeScriptInterface]
    public class ActivityType
    {
        private int activityTypeID;
        private string name;
        
        public int ActivityTypeID
        {
            get
            {
                return this.activityTypeID;
            }
            set
            {
                this.activityTypeID = value;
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

        public ActivityType()
        {
            this.activityTypeID = -1;
            this.name = null;
        }

        public ActivityType(int activityTypeID, string name)
        {
            this.activityTypeID = activityTypeID;
            this.name = name;
        }
    }
}
