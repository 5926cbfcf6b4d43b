using T4TS;

namespace DORLALIA.Services.Foundation.Base.Help
{
    /// <summary>
    /// Contains helptopic Caption and Id
    /// </summary>
    [TypeScriptInterface]
    public class HelpTopicSummary
    {
        /// <summary>
        /// Help topic ID
        /// </summary>
        public int HelpTopicID
        {
            get;
            set;
        }

        /// <summary>
        /// Help topic caption
        /// </summary>
        public string Caption
        {
            get;
            set;
        }

        /// <summary>
        /// HelpTopicID is 0 and Caption null until set.
        /// </summary>
        public HelpTopicSummary()
        {
            
        }
    }
}
