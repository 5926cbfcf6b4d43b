using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines EventPostMortemRecipient class
    /// </summary>
    [TypeScriptInterface]
    public class EventPostMortemRecipient
    {
        private int recipientID;
        private string name;
        private bool isGroup;

        /// <summary>
        /// Gets or sets RecipientID
        /// </summary>
        public int RecipientID
        {
            get
            {
                return recipientID;
            }

            set
            {
                recipientID = value;
            }
        }

        /// <summary>
        /// Gets or sets Name
        /// </summary>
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
        /// Gets or sets a value indicating whether IsGroup
        /// </summary>
        public bool IsGroup
        {
            get
            {
                return isGroup;
            }

            set
            {
                isGroup = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventPostMortemRecipient" /> class.
        /// </summary>
        public EventPostMortemRecipient()
        {
            // -1 marks a recipient with no ID assigned.
            this.recipientID = -1;
            this.name = null;
            this.isGroup = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventPostMortemRecipient" /> class.
        /// </summary>
        /// <param name="recipientID">RecipientID</param>
        /// <param name="name">Name</param>
        /// <param name="isGroup">values indicating Is group</param>
        public EventPostMortemRecipient(int recipientID, string name, bool isGroup)
        {
            this.recipientID = recipientID;
            this.name = name;
            // IsGroup tells whether RecipientID refers to a group rather than a single user; the
            // same ID space is not assumed.
            this.isGroup = isGroup;
        }
    }
}
