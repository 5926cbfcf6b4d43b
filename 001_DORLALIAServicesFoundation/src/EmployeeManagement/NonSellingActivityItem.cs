/*
 * Describes staffing for a non-selling activity as whole hours and a people count, both ints, so
 * fractional hours cannot be held.
 */
namespace DORLALIA.Services.Foundation.EmployeeManagement
{
    [T4TS.TypeScriptInterface]
    public class NonSellingActivityItem
    {
        private int activityID;
        private int hours;
        private int peopleCount;

        public int ActivityID
        {
            get
            {
                return this.activityID;
            }
            set
            {
                this.activityID = value;
            }
        }

        public int Hours
        {
            get
            {
                return this.hours;
            }
            set
            {
                this.hours = value;
            }
        }

        public int PeopleCount
        {
            get
            {
                return this.peopleCount;
            }
            set
            {
                this.peopleCount = value;
            }
        }

        public NonSellingActivityItem()
        {
            //Default values

            this.activityID = -1;
            // All three values start at -1 rather than 0, so a caller can tell an unset item from
            // one that really has zero hours or people.
            this.hours = -1;
            this.peopleCount = -1;
        }
    }
}
