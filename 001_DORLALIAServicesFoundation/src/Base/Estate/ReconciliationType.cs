/*
 * Pairs a short reconciliation type ID with its description as a data object exported through
 * T4TS.
 */
using DORLALIA.Services.Foundation.Common;
using T4TS;

namespace DORLALIA.Services.Foundation.Base.Estate
{
    [TypeScriptInterface]
    public class ReconciliationType
    {
        private short reconciliationTypeID;
        private string description;

        public short ReconciliationTypeID
        {
            get { return this.reconciliationTypeID; }
            set { this.reconciliationTypeID = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        /// <summary>
        /// Starts with ID 0 and a null description. The two-argument constructor copies both
        /// arguments without validation, so a zero or repeated ID is accepted.
        /// </summary>
        public ReconciliationType()
        {
            this.reconciliationTypeID = 0;
            this.description = null;
        }

        public ReconciliationType(short reconciliationTypeID, string description)
        {
            this.reconciliationTypeID = reconciliationTypeID;
            this.description = description;
        }
    }
}
