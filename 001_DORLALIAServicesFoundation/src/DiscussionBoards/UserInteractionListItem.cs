/*
 * Lists one person's interaction: first and last name, a nullable interaction type and whether the
 * person is an employee. Each property wraps a private field with no checks.
 */
using T4TS;

namespace DORLALIA.Services.Foundation.DiscussionBoards
{
    [TypeScriptInterface]
    public class UserInteractionListItem
    {
        private string firstName;
        public string FirstName
        {
            get { return this.firstName;}
            set { this.firstName = value;  }
        }

        private string lastName;
        public string LastName
        {
            get { return this.lastName; }
            set { this.lastName = value; }
        }

        private byte? interactionTypeID;
        public byte? InteractionTypeID
        {
            get { return this.interactionTypeID;}
            set { this.interactionTypeID = value; }
        }

        private bool isEmployee;
        public bool IsEmployee
        {
            get{ return this.isEmployee; }
            set { this.isEmployee = value; }
        }

        /// <summary>
        /// The default state has no names, no interaction type and IsEmployee false.
        /// </summary>
        public UserInteractionListItem()
        {
            this.firstName = null;
            this.lastName = null;
            this.InteractionTypeID = null;
            this.isEmployee = false;
        }

        /// <summary>
        /// Stores the arguments as given, so null names or a null interaction type pass through
        /// unchanged.
        /// </summary>
        public UserInteractionListItem(string firstName, string lastName, byte? interactionTypeID, bool isEmployee)
        {
            this.firstName = firstName;
            this.lastName = lastName;
            this.interactionTypeID = interactionTypeID;
            this.isEmployee = isEmployee;
        }
    }
}
