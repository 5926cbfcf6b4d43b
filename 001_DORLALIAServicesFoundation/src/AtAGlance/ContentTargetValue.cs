using T4TS;

namespace DORLALIA.Services.Foundation.AtAGlance
{
    /// <summary>
    /// Defines ContentTargetValue class
    /// </summary>
    [TypeScriptInterface]
    public class ContentTargetValue
    {
        private string name;
        private string formattedValue;

        /// <summary>
        /// Gets or sets Name
        /// </summary>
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

        /// <summary>
        /// Gets or sets FormattedValue
        /// </summary>
        public string FormattedValue
        {
            get
            {
                return this.formattedValue;
            }

            set
            {
                this.formattedValue = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContentTargetValue" /> class.
        /// </summary>
        public ContentTargetValue()
        {
            // Both values start null; GetDailyContent fills them before the object reaches
            // callers.
            this.name = null;
            this.formattedValue = null;
        }
    }
}
