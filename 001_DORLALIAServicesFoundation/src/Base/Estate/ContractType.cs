/*
 * Pairs a short numeric contract type ID with its description as a data object exported through
 * T4TS.
 */
using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
    [TypeScriptInterface]
    public class ContractType
    {
        private short contractTypeID;
        private string description;

        public short ContractTypeID
        {
            get { return this.contractTypeID; }
            set { this.contractTypeID = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        /// <summary>
        /// Leaves the ID at 0 and the description null; the two-argument constructor stores both
        /// values as given, with no checks.
        /// </summary>
        public ContractType()
        {
            this.contractTypeID = 0;
            this.description = null;
        }

        public ContractType(short contractTypeID, string description)
        {
            this.contractTypeID = contractTypeID;
            this.description = description;
        }
    }
}
