/*
 * Holds a country's code and display name as a plain data object marked for T4TS TypeScript
 * interface generation. Neither value is validated, so either may be null or empty.
 */
using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.Base
{
    [TypeScriptInterface]
    public class CountryCode
    {
        private string code;
        private string name;

        public string Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Leaves both values null until the properties are set or the two-argument constructor is
        /// used.
        /// </summary>
        public CountryCode()
        {
            this.code = null;
            this.name = null;
        }

        public CountryCode(string code, string name)
        {
            this.code = code;
            this.name = name;
        }
    }
}
