using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines StoreSurveyRecipient class
    /// </summary>
    [TypeScriptInterface]
    public class StoreSurveyRecipient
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
        /// Initializes a new instance of the <see cref="StoreSurveyRecipient" /> class.
        /// </summary>
        public StoreSurveyRecipient()
        {
            // -1 marks a recipient with no ID assigned; Name stays null until it is set.
            this.recipientID = -1;
            this.name = null;
            this.isGroup = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StoreSurveyRecipient" /> class.
        /// </summary>
        /// <param name="recipientID">RecipientID</param>
        /// <param name="name">Name</param>
        /// <param name="isGroup">values indicating IsGroup</param>
        public StoreSurveyRecipient(int recipientID, string name, bool isGroup)
        {
            this.recipientID = recipientID;
            this.name = name;
            // IsGroup tells whether RecipientID refers to a group rather than a single recipient.
            this.isGroup = isGroup;
        }
    }
}
